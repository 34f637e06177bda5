/*
 * Toolbar item that shows or hides itself by adding itself to or removing itself from its page's
 * toolbar list when IsVisible changes; the parent must be a ContentPage or the cast throws.
 */
using System;
using System.Collections.Generic;
using SolteLio.Threading.Tasks;
using Xamarin.Forms;

namespace SolteLio.Applications.Forms
{
    [CLSCompliant(false)]
    [CancelAsync]
    public class HideableToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(
            propertyName: nameof(IsVisible),
            returnType: typeof(bool),
            declaringType: typeof(HideableToolbarItem),
            defaultValue: true,
            propertyChanged: OnIsVisibleChanged);

        public bool IsVisible
        {
            get => (bool) GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        static void OnIsVisibleChanged(
                BindableObject bindable,
                object oldValue,
                object newValue)
        {
            // Before the item has a parent there is no list to change, so the new value is only
            // stored.
            if (!(bindable is HideableToolbarItem item) || item.Parent == null) return;
            IList<ToolbarItem> toolbarItems = ((ContentPage)item.Parent).ToolbarItems;
            // The Contains checks stop duplicate inserts and removes; a re-shown item goes to
            // index 0, not its earlier place.
            if ((bool) newValue && !toolbarItems.Contains(item))
            {
                Device.BeginInvokeOnMainThread(() => toolbarItems.Insert(0, item));
            }
            else if (!(bool) newValue && toolbarItems.Contains(item))
            {
                Device.BeginInvokeOnMainThread(() => toolbarItems.Remove(item));
            }
        }
    }
}
