/*
 * Entity row for one website ticked during a search; its keyword_id equals the matching
 * KeywordsTable row's, which links the two by value.
 */
namespace WpfSearchPrism.Data
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class WebsitesTable
    {
        public int Id { get; set; }
        public Nullable<double> keyword_id { get; set; }
        public string websiteName { get; set; }
        public string websiteUrl { get; set; }
    }
}
