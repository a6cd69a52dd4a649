/*
 * Search page that lets the user tick websites, then hands the typed keyword and the ticked sites
 * to the UrlOpened callback given at construction and records the search in the history database.
 * Checkbox events keep CheckedSearchList in step with the boxes by matching each box's caption
 * against the fixed OriginalSearchList. The button click and the Return key both run the same two
 * steps: callback first, then addToHistory. addToHistory writes one KeywordsTable row, plus one
 * WebsitesTable row per ticked site, through a context that lives as long as the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WpfSearchPrism.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace WpfSearchPrism
{
    /// <summary>
    /// Callback the search page uses to hand off a search; the list it receives is the page's own
    /// CheckedSearchList, not a copy.
    /// </summary>
    public interface UrlOpened
    {
        void OnUrlOpened(string keyword, List<SearchItem> SearchList);
    }
}

namespace WpfSearchPrism.pages
{
    /// <summary>
    /// Interaction logic for PageSearch.xaml
    /// </summary>
    public partial class PageSearch : System.Windows.Controls.Page
    {
        private UrlOpened searchClicked;
        /// <summary>
        /// Fixed catalogue of sites; a checkbox only has an effect if its caption equals one of
        /// these names, ignoring case.
        /// </summary>
        private List<SearchItem> OriginalSearchList;
        /// <summary>
        /// Sites currently ticked, in the order they were ticked.
        /// </summary>
        private List<SearchItem> CheckedSearchList;
        /// <summary>
        /// Created with the page and reused for every saved search.
        /// </summary>
        private HistoryDBEntities entities = new HistoryDBEntities();

        public PageSearch(UrlOpened clicked)
        {
            InitializeComponent();
            searchClicked = clicked;
            CheckedSearchList = new List<SearchItem>();
            OriginalSearchList = new List<SearchItem>();
            // These names are what CheckBox_Checked compares box captions against, so renaming one
            // here also requires the matching box caption to change.
            OriginalSearchList.Add(new SearchItem("Burst.com", "https://burst.shopify.com/photos/search?q="));
            OriginalSearchList.Add(new SearchItem("Pixabay.com", "https://pixabay.com/images/search/"));
            OriginalSearchList.Add(new SearchItem("Unsplash.com", "https://unsplash.com/s/photos/"));
            OriginalSearchList.Add(new SearchItem("Freepik.com", "https://www.freepik.com/search?query="));
            OriginalSearchList.Add(new SearchItem("Pexels.com", "https://www.pexels.com/search/"));
            OriginalSearchList.Add(new SearchItem("Google.com", "https://google.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Bing.com", "https://Bing.com/search?q="));
            OriginalSearchList.Add(new SearchItem("DuckDuckGo.com", "https://duckduckgo.com/"));
            OriginalSearchList.Add(new SearchItem("Quora.com", "https://quora.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Reddit.com", "https://reddit.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Wikipedia.org", "https://wikipedia.org/wiki/Special:Search/"));
            OriginalSearchList.Add(new SearchItem("Youtube.com", "https://youtube.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Play.google.com", "https://play.google.com/store/search?q="));
            OriginalSearchList.Add(new SearchItem("Pinterest.com", "https://pinterest.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Tiktok.com", "https://www.tiktok.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Twitch.tv", "https://www.twitch.tv/search?term="));
            OriginalSearchList.Add(new SearchItem("Stack over-flow.com", "https://stackoverflow.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Github.com", "https://github.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Iconfinder.com", "https://iconfinder.com/search?q="));
            OriginalSearchList.Add(new SearchItem("Shutterstock.com", "https://www.shutterstock.com/search/"));
            OriginalSearchList.Add(new SearchItem("Icons8.com", "https://icons8.com/icons/set/"));
            OriginalSearchList.Add(new SearchItem("Flaticon.com", "https://www.flaticon.com/search?word="));
        }
        private void SearchBtn_Clicked(object sender, RoutedEventArgs e)
        {
            var keyword = PageSearchTextBox.Text;
            // The callback runs before saving, so it has already acted even if SaveChanges throws;
            // an empty keyword or empty list is passed and saved as is.
            searchClicked.OnUrlOpened(keyword, CheckedSearchList);
            addToHistory(keyword,CheckedSearchList);
        }

        private void SearchBox_PrevKeyDown(object sender, KeyEventArgs e)
        {
            // Return repeats exactly what the button does; other keys pass through, since
            // e.Handled is never set.
            if (e.Key == Key.Return)
            {
                var keyword = PageSearchTextBox.Text;
                searchClicked.OnUrlOpened(keyword, CheckedSearchList);
                addToHistory(keyword, CheckedSearchList);
            }
        }

        private void addToHistory(string keyword, List<SearchItem> list)
        {
            //KWords Table
            var r = new Random();
            // Gives a value in [0, 3): for example 0.5 + 0.25 * 2 = 1.0.
            var keywordId = r.NextDouble() + r.NextDouble() * 2;
            var keywordTbl = new KeywordsTable();
            // Ids are random values from 0 to 98 999... (Next(99999) yields 0 to 99998), not
            // counters.
            keywordTbl.Id = r.Next(99999);
            keywordTbl.keyword_id = keywordId;
            keywordTbl.keyword = keyword;
            
            var WebsitesTblList = new List<WebsitesTable>();           
            foreach (var web in list)
            {
                var websitesTbl = new WebsitesTable();
                websitesTbl.Id = r.Next(99999);
                // Every website row gets the same keywordId, which is what ties it to this
                // search's keyword row.
                websitesTbl.keyword_id = keywordId;
                websitesTbl.websiteName = web.WebsiteName;
                websitesTbl.websiteUrl = web.WebsiteUrl;
                WebsitesTblList.Add(websitesTbl);
            }
            
            // Both adds stay pending until SaveChanges, which writes the keyword row and all
            // website rows in one call.
            entities.KeywordsTables.Add(keywordTbl);
            entities.WebsitesTables.AddRange(WebsitesTblList);
            entities.SaveChanges();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;
            var cbStr = cb.Content.ToString();

            foreach (var website in OriginalSearchList)
            {
                // Case-insensitive match; for example, a caption "google.com" selects the
                // "Google.com" entry.
                if (cbStr.ToLower().Equals(website.WebsiteName.ToLower()))
                {
                    // The same handler serves unchecking: when IsChecked is false, the site's
                    // first occurrence is removed from the ticked list.
                    if (cb.IsChecked.Value)
                        CheckedSearchList.Add(website);
                    else 
                        CheckedSearchList.Remove(website);
                }
            }
        }
    }
}
