/*
 * Pairs a site's display name with the URL prefix that a keyword is appended to.
 */
namespace WpfSearchPrism
{
    public class SearchItem
    {
        public string WebsiteName { get; set; }
        public string WebsiteUrl { get; set; }

        public SearchItem(string name, string url)
        {
            WebsiteName = name;
            WebsiteUrl = url;
        }
    }
}
