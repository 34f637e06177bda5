/*
 * Code-behind for the tip category list page. It passes the tapped category to the callback given
 * at construction, so the page's creator decides what follows.
 */
using System;
using SolteLio.Applications.Forms;
using SolteLio.Diagnostics;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Tips.Protocol;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    [CLSCompliant(false)]
    [SolteLio.Preserve(AllMembers = true)]
    public partial class TipCategoryListPage : XamarinFormsBasePage
    {
        readonly Action<XSafeZoneTipCategory> _onCategorySelected;

        public TipCategoryListPage(Action<XSafeZoneTipCategory> onCategorySelected)
        {
            InitializeComponent();
            _onCategorySelected = onCategorySelected;
        }

        public void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The cast assumes every item in the tapped list is an XSafeZoneTipCategory.
            var category = (XSafeZoneTipCategory) e.Item;
            _onCategorySelected.Invoke(category);
        }
    }
}
