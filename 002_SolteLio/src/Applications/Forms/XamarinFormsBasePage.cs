/*
 * Base page that copies the iOS safe area top inset into SafeAreaTop whenever the SafeAreaInsets
 * property changes, so bindings can follow it.
 */
using System;
using System.Runtime.CompilerServices;
using SolteLio.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using AppleP = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace SolteLio.Applications.Forms
{
    [CLSCompliant(false)]
    [Preserve(AllMembers = true)]
    [CancelAsync]
    public class XamarinFormsBasePage : ContentPage
    {
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (propertyName == "SafeAreaInsets")
            {
                Thickness insets = AppleP.SafeAreaInsets(On<iOS>());
                SafeAreaTop = insets.Top;
                // SafeAreaTop has no notifying setter, so its change is raised here before the
                // base call.
                OnPropertyChanged(nameof(SafeAreaTop));
            }

            base.OnPropertyChanged(propertyName);
        }

        public double SafeAreaTop { get; set; }
    }
}
