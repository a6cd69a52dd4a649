/*
 * Entity row for one searched keyword; keyword_id is a random double shared with the WebsitesTable
 * rows saved for that search.
 */
namespace WpfSearchPrism.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class KeywordsTable
    {
        public int Id { get; set; }
        public Nullable<double> keyword_id { get; set; }
        public string keyword { get; set; }
    }
}
