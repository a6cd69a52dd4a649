/*
 * Checks that the history context points at the HistoryDB database on LocalDB and that its model
 * creates the expected keyword and website tables. It then inspects the SQL that a filtered
 * website query produces.
 */
using System.Data.Entity.Infrastructure;
using System.Linq;
using WpfSearchPrism.Data;
using Xunit;

namespace WpfSearchPrism.Tests
{
    public class HistoryTests
    {
        [Fact]
        public void HistoryDatabaseHoldsKeywordsAndTheirSites()
        {
            using (var entities = new HistoryDBEntities())
            {
                Assert.Equal(@"(LocalDB)\MSSQLLocalDB", entities.Database.Connection.DataSource);
                Assert.Equal("HistoryDB", entities.Database.Connection.Database);

                // Removing carriage returns lets the expected table text use plain newline breaks.
                var script = ((IObjectContextAdapter)entities).ObjectContext.CreateDatabaseScript().Replace("\r", "");
                Assert.Contains("create table [dbo].[KeywordsTable] (\n    [Id] [int] not null identity,\n    [keyword_id] [float] null,\n"
                    + "    [keyword] [nvarchar](max) null,\n    primary key ([Id])\n);", script);
                Assert.Contains("create table [dbo].[WebsitesTable] (\n    [Id] [int] not null identity,\n    [keyword_id] [float] null,\n"
                    + "    [websiteName] [nvarchar](max) null,\n    [websiteUrl] [nvarchar](max) null,\n    primary key ([Id])\n);", script);

                // Calling ToString on the query yields its SQL text. The value 1.5 appears there
                // as a float(53) cast that is compared with keyword_id.
                var sql = entities.WebsitesTables.Where(w => w.keyword_id == 1.5).ToString();
                Assert.Contains("[Extent1].[websiteName] AS [websiteName]", sql);
                Assert.Contains("[Extent1].[websiteUrl] AS [websiteUrl]", sql);
                Assert.Contains("FROM [dbo].[WebsitesTable] AS [Extent1]", sql);
                Assert.Contains("WHERE cast(1.5 as float(53)) = [Extent1].[keyword_id]", sql);
            }
        }
    }
}
