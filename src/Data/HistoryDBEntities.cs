/*
 * Entity Framework context bound to the connection string named HistoryDBEntities, exposing the
 * keyword and website history tables that PageSearch writes each search into.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
namespace WpfSearchPrism.Data
{
    public partial class HistoryDBEntities : DbContext
    {
        public HistoryDBEntities()
            : base("name=HistoryDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here makes the model come from the connection string's mapping metadata,
            // not from these classes by convention.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<KeywordsTable> KeywordsTables { get; set; }
        public virtual DbSet<WebsitesTable> WebsitesTables { get; set; }
    }
}
