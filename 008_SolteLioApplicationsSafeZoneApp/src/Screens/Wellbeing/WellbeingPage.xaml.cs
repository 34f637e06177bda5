/*
 * Code-behind for a Xamarin.Forms page that only loads its XAML layout. Its ViewModel property
 * reads BindingContext as the page's view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SolteLio.Applications;
using SolteLio.Applications.Forms;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.UI;
using SolteLio.Threading.Tasks;
using SolteLio.Threading;

namespace SolteLio.Applications.SafeZoneApp.Screens.Wellbeing
{
    [CancelAsync]
    [CLSCompliant(false)]
    [Preserve]
    public partial class WellbeingPage : XamarinFormsBasePage
    {
        /// <summary>
        /// The cast throws if BindingContext holds another type and yields null while it is unset.
        /// </summary>
        private WellbeingPageViewModel ViewModel => (WellbeingPageViewModel) BindingContext;

        public WellbeingPage()
        {
            InitializeComponent();
        }
    }
}
