/*
 * Feeds a ListView with one row per safe-zone sign-up info from an observable collection, showing
 * each organization's name. The constructor subscribes to collection changes and refreshes the
 * list on each one, and keeps the subscription in the base class's Disposable. GetItem wraps an
 * entry in a row object, which the select activity's click handler unwraps.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Specialized;
using SolteLio.Collections.Specialized;
using SolteLio.Reactive.ObjectModel;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Widget;
using Java.Lang;
using Object = Java.Lang.Object;

namespace SafeZoneApp.UI.SignUp
{
   public class SignUpSelectSafeZonesAdapter : BaseAdapterEx
   {
      readonly IRxReadOnlyObservableCollection<XSafeZoneUserSignUpInfo> _signUpInfos;
      readonly LayoutInflater _inflater;

      public SignUpSelectSafeZonesAdapter(
         Context context,
         IRxReadOnlyObservableCollection<XSafeZoneUserSignUpInfo> signUpInfos)
      {
         _inflater = LayoutInflater.FromContext(context);
         _signUpInfos = signUpInfos;

         // Any add, remove or reset in the collection triggers a full redraw through
         // NotifyDataSetChanged.
         Disposable.Add(_signUpInfos.CollectionChanged.Subscribe(OnCollectionChanged));
      }

      /// <summary>
      /// Read live from the collection, so the count always matches the latest change notification.
      /// </summary>
      public override int Count => _signUpInfos.Count;
      public override int ViewTypeCount => 1;

      public override bool AreAllItemsEnabled()
      {
         return false;
      }

      public override Object GetItem(int position)
      {
         return new SignUpSelectSafeZoneRow(_signUpInfos[position]);
      }

      public override long GetItemId(int position)
      {
         // The position doubles as the id, so an item's id changes when entries before it are
         // added or removed.
         return position;
      }

      public override int GetItemViewType(int position)
      {
         return 0;
      }

      public override View GetView(int position, View convertView, ViewGroup parent)
      {
         XSafeZoneUserSignUpInfo signUpInfo = _signUpInfos[position];

         // Views are inflated only when there is none to recycle; the item's TextView is cached in
         // Tag so rebinding skips FindViewById.
         if (convertView == null)
         {
            convertView = _inflater.Inflate(Resource.Layout.sign_up_select_safe_zone_item, null);

            convertView.Tag = convertView.FindViewById<TextView>(Resource.Id.SafeZoneItemText);
         }

         TextView textView = (TextView)convertView.Tag;
         textView.SetText(signUpInfo.OrganizationName, TextView.BufferType.Normal);

         return convertView;
      }

      public override bool IsEnabled(int position)
      {
         return true;
      }

      void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
      {
         NotifyDataSetChanged();
      }
   }
}
