/*
 * Settings page that only loads its XAML layout; it holds no state or event handlers of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfSearchPrism.pages
{
    /// <summary>
    /// Interaction logic for PageSettings.xaml
    /// </summary>
    public partial class PageSettings : System.Windows.Controls.Page
    {
        public PageSettings()
        {
            InitializeComponent();
        }
    }
}
