/*
 * Feeds the navigation drawer list with a fixed, ordered set of row kinds: profile header,
 * separator, privacy policy, terms, version, optional feedback and sign out. The row list is
 * rebuilt on every Count, GetItem and view lookup, so the feedback row appears or vanishes as the
 * feature values change. Each row kind maps to one of four layouts. GetView inflates a layout only
 * when no view can be reused, caches its child views in a holder stored in the view's Tag, and
 * UpdateView then fills it. The profile name, email and photo are held in fields set through the
 * Update methods, and each of those calls NotifyDataSetChanged so the list redraws.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;
using Android.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Linq;
using SolteLio.Net;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.SafeZoneApp.Protocol;
using Object = Java.Lang.Object;
using Exception = System.Exception;
using Timer = System.Threading.Timer;
using System.Xml.Linq;
using Android.Animation;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Security;
using SolteLio.Threading.Tasks;
using Android.Util;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using Android.Views.Animations;
using AndroidX.AppCompat.App;
using AndroidX.Preference;

namespace SafeTrans.UI.Main
{
    public class DrawerAdapter : BaseAdapter
    {
        /// <summary>
        /// These are the layout kinds. Their int values 0 to 3 are what GetItemViewType returns,
        /// and the list requires them to stay below ViewTypeCount, so adding a member means raising
        /// that count.
        /// </summary>
        private enum ViewType
        {
            Profile,
            Seperator,
            SingleLineButton,
            TwoLineButton
        }
        
        /// <summary>
        /// The inflater is made once from the constructor's context and reused for every new row
        /// view.
        /// </summary>
        private readonly LayoutInflater _inflator;

        /// <summary>
        /// Holds the profile header data. Null values fall back to an empty label or the default
        /// photo in UpdateProfileView.
        /// </summary>
        private Drawable _photo;
        private EmailAddress _email;
        private string _displayName;

        private static ISafeZoneService SafeZoneService => AndroidSafeTransStaticServices.Current.SafeZoneService;
        private static IVersionService VersionService => AndroidSafeTransStaticServices.Current.VersionService;

        /// <summary>
        /// Maps a row kind to its layout kind. Four button kinds share the single-line layout, and
        /// only the version row uses the two-line one. An unlisted row kind throws, so a new
        /// DrawerRowType must be added here as well as in GetView and UpdateView.
        /// </summary>
        private static int GetItemViewType(DrawerRow row)
        {
            switch (row.Type)
            {
                case DrawerRowType.PrivacyPolicy:
                case DrawerRowType.TermsAndConditions:
                case DrawerRowType.Feedback:
                case DrawerRowType.SignOut:
                    return (int)ViewType.SingleLineButton;
                case DrawerRowType.VersionButton:
                    return (int)ViewType.TwoLineButton;
                case DrawerRowType.Profile:
                    return (int)ViewType.Profile;
                case DrawerRowType.Seperator:
                    return (int)ViewType.Seperator;
                default:
                    throw new InvalidOperationException("Unknown view type");
            }
        }

        public DrawerAdapter([NotNull] Context context)
        {
            _inflator = LayoutInflater.From(context);
        }

        /// <summary>
        /// This is true unless AllNotEmpty returns true when applied to the SafeTransDisabled
        /// values of the support feature with the test value == true. When AllNotEmpty returns
        /// true, GetRowTypes drops the feedback row. The value is re-queried on every call and is
        /// never cached.
        /// </summary>
        public bool HasSupportRow => !SafeZoneService
                                          .GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(
                                              XSafeZoneSupportFeatureNames.Name,
                                              XSafeZoneSupportFeatureFields.SafeTransDisabled)
                                          .AllNotEmpty(x => x == true);

        /// <summary>
        /// Counted from a fresh row list each time, so it is 7 with the feedback row and 6 without.
        /// </summary>
        public override int Count
        {
            get
            {
                var rowCount = GetRowTypes().Count;
                return rowCount;
            }
        }

        /// <summary>
        /// Must match the number of ViewType members, since recycling keeps one pool of views per
        /// returned type.
        /// </summary>
        public override int ViewTypeCount => 4;

        /// <summary>
        /// Tells the list that some rows are not clickable, so it consults IsEnabled for each
        /// position.
        /// </summary>
        public override bool AreAllItemsEnabled() => false;

        /// <summary>
        /// Builds the row order from scratch. Removing Feedback shifts the later rows up, so
        /// position 5 is Feedback when the support row is shown and SignOut when it is not.
        /// </summary>
        private List<DrawerRowType> GetRowTypes()
        {
            var rowTypes = new List<DrawerRowType>
            {
                DrawerRowType.Profile,
                DrawerRowType.Seperator,
                DrawerRowType.PrivacyPolicy,
                DrawerRowType.TermsAndConditions,
                DrawerRowType.VersionButton,
                DrawerRowType.Feedback,
                DrawerRowType.SignOut
            };

            if (!HasSupportRow)
            {
                rowTypes.Remove(DrawerRowType.Feedback);
            }

            return rowTypes;
        }

        /// <summary>
        /// Checks the position against 0..Count-1 before indexing, then wraps the row kind in a new
        /// DrawerRow with only Type set.
        /// </summary>
        public override Object GetItem(int position)
        {
            Validate.Argument.IsInsideInclusiveBounds("position", position, 0, Count - 1);
            var rowTypes = GetRowTypes();
            return new DrawerRow {Type = rowTypes[position]};
        }

        /// <summary>
        /// The id is the position itself, so a given id can name a different row once the feedback
        /// row is added or removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Resolves the row at the position and reuses the static mapping, giving the list the type
        /// it uses to hand back a matching recycled view.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            Validate.Argument.IsInsideInclusiveBounds("position", position, 0, Count - 1);
            var item = (DrawerRow) GetItem(position);
            return GetItemViewType(item);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Validate.Argument.IsInsideInclusiveBounds("position", position, 0, Count - 1);
            var item = (DrawerRow) GetItem(position);
            var viewType = (ViewType) GetItemViewType(item);
            DrawerViewHolder holder;

            // A fresh view is inflated only when nothing can be reused. The list passes a
            // convertView built for the same view type, so a reused view already has the right
            // layout and a holder in its Tag.
            if (convertView == null)
            {
                View view;
                switch (viewType)
                {
                    case ViewType.SingleLineButton:
                        view = _inflator.Inflate(Resource.Layout.drawer_item_button_single_line, null);
                        break;
                    case ViewType.TwoLineButton:
                        view = _inflator.Inflate(Resource.Layout.drawer_item_button_two_line, null);
                        break;
                    case ViewType.Seperator:
                        view = _inflator.Inflate(Resource.Layout.drawer_item_seperator, null);
                        break;
                    case ViewType.Profile:
                        view = _inflator.Inflate(Resource.Layout.drawer_item_profile, null);
                        break;
                    default:
                        throw new InvalidOperationException("Unknown view type");
                }
                // The holder looks up the child views once and is kept in the Tag, so later reuses
                // skip the lookups.
                holder = new DrawerViewHolder(view);
                view.Tag = holder;
            }
            else
            {
                holder = (DrawerViewHolder) convertView.Tag;
            }

            // A reused view keeps whatever was set on it last, so UpdateView must set every part
            // that each row kind shows.
            UpdateView(item, holder);

            return holder.View;
        }

        /// <summary>
        /// Profile and separator rows fall through to false and cannot be selected, while the five
        /// action rows are clickable.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            Validate.Argument.IsInsideInclusiveBounds("position", position, 0, Count - 1);
            var row = (DrawerRow) GetItem(position);
            switch (row.Type)
            {
                case DrawerRowType.Feedback:
                case DrawerRowType.PrivacyPolicy:
                case DrawerRowType.TermsAndConditions:
                case DrawerRowType.SignOut:
                case DrawerRowType.VersionButton:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only asks the list to redraw, which re-runs GetRowTypes and so re-reads the feedback
        /// setting.
        /// </summary>
        public void Update([NotNull] IEnumerable<XSafeZone> safeZones)
        {
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Stores the address shown on the profile row's second line and redraws the list.
        /// </summary>
        public void UpdateEmailAddress(EmailAddress value)
        {
            _email = value;
            NotifyDataSetChanged();
        }

        public void UpdateDisplayName(string value)
        {
            _displayName = value;
            NotifyDataSetChanged();
        }

        public void UpdateProfilePhoto(Drawable value)
        {
            _photo = value;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Holds the row view and its four child views. It derives from the Java object type so it
        /// can be stored in View.Tag.
        /// </summary>
        class DrawerViewHolder : Object
        {
            public DrawerViewHolder(View view)
            {
                View = view;

                Label1 = view.FindViewById<TextView>(Resource.Id.drawer_label1);
                Label2 = view.FindViewById<TextView>(Resource.Id.drawer_label2);
                Icon = view.FindViewById<ImageView>(Resource.Id.drawer_icon);
                RightArrow = view.FindViewById<ImageView>(Resource.Id.profile_button_image);
            }

            public ImageView Icon { get; }
            public TextView Label1 { get; }
            public TextView Label2 { get; }
            public ImageView RightArrow { get; }
            public View View { get; }
        }

        /// <summary>
        /// Writes the name and email as plain text, using an empty string for a null value. It
        /// shows the stored photo or the default drawable, and hides the arrow.
        /// </summary>
        private void UpdateProfileView(DrawerViewHolder holder)
        {
            holder.Label1.SetText(_displayName ?? string.Empty, TextView.BufferType.Normal);
            holder.Label2.SetText((string) _email ?? string.Empty, TextView.BufferType.Normal);

            if (_photo != null)
            {
                holder.Icon.SetImageDrawable(_photo);
            }
            else
            {
                holder.Icon.SetImageResource(Resource.Drawable.drawer_profile_photo);
            }

            holder.RightArrow.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Fills a holder for one row kind. Each button case sets its own icon and arrow
        /// visibility, because the view may last have shown another row of the same layout. The
        /// version row also clears any animation on its icon and shows the display version below
        /// the fixed label.
        /// </summary>
        private void UpdateView(DrawerRow row, DrawerViewHolder holder)
        {
            switch (row.Type)
            {
                case DrawerRowType.Profile:
                    UpdateProfileView(holder);
                    break;
                case DrawerRowType.Seperator:
                    // The separator label comes from the row's Title.
                    holder.Label1.SetText(row.Title, TextView.BufferType.Normal);
                    break;
                case DrawerRowType.PrivacyPolicy:
                    holder.Label1.SetText(Resource.String.menu_strLblPrivacyPolicy);
                    holder.Icon.SetImageResource(Resource.Drawable.ic_perm_privacy);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                case DrawerRowType.TermsAndConditions:
                    holder.Label1.SetText(Resource.String.menu_strLblTermsAndConditions);
                    holder.Icon.SetImageResource(Resource.Drawable.ic_perm_privacy);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                case DrawerRowType.VersionButton:
                    holder.Label1.SetText("Version", TextView.BufferType.Normal);
                    holder.Label2.SetText(VersionService.Display, TextView.BufferType.Normal);
                    holder.Icon.SetImageResource(Resource.Drawable.ic_version);
                    holder.Icon.Animation = null;
                    holder.RightArrow.Visibility = ViewStates.Invisible;
                    break;
                case DrawerRowType.Feedback:
                    holder.Label1.SetText(Resource.String.menu_strLblSupport);
                    holder.Icon.SetImageResource(Resource.Drawable.ic_contact_support);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                case DrawerRowType.SignOut:
                    holder.Label1.SetText(Resource.String.menu_strLblSignOut);
                    holder.Icon.SetImageResource(Resource.Drawable.ic_log_out);
                    holder.RightArrow.Visibility = ViewStates.Invisible;
                    break;
            }
        }
    }
}
