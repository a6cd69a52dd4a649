/*
 * Shows a frame that switches between one search page, created once and reused, and a new settings
 * page on each visit. The window also acts as the page's callback that opens search results.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using WpfSearchPrism.pages;

namespace WpfSearchPrism
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, UrlOpened
    {
        private PageSearch pageSearch;

        public MainWindow()
        {
            InitializeComponent();
            // Passing this hands the page the window as its UrlOpened callback.
            pageSearch = new PageSearch(this);
            MainFrame.Navigate(pageSearch);
        }

        private void SearchPageBtn_Clicked(object sender, RoutedEventArgs e)
        {
            MainFrame.Navigate(pageSearch);
        }

        private void SettingsPageBtn_Clicked(object sender, RoutedEventArgs e)
        {
            MainFrame.Navigate(new PageSettings());
        }

        public void OnUrlOpened(string keyword, List<SearchItem> SearchList)
        {
            // Each URL is the site's URL with the keyword appended, and it is launched through the
            // shell so the default handler opens it.
            foreach (var item in SearchList)
                Process.Start(new ProcessStartInfo(item.WebsiteUrl + keyword) { UseShellExecute = true });
        }
    }
}
