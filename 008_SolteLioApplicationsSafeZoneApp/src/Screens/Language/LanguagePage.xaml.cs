/*
 * Code-behind for the language screen; its constructor only calls InitializeComponent, which
 * builds the page from its matching XAML layout.
 */
using System;
using SolteLio.Annotations;
using SolteLio.Applications.Forms;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.Language
{
    [CLSCompliant(false)]
    [CancelAsync]
    [Preserve]
    public partial class LanguagePage : XamarinFormsBasePage
    {
        public LanguagePage()
        {
            InitializeComponent();
        }
    }
}
