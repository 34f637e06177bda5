/*
 * Resource dictionary for the dark theme; its XAML is parsed at run time because compilation is
 * skipped.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolteLio.Applications.Forms.Themes
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class DarkModeTheme : ResourceDictionary
    {
        public DarkModeTheme()
        {
            InitializeComponent();
        }
    }
}
