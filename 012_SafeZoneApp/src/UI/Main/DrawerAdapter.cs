/*
 * Supplies the rows of a navigation drawer list. Count, GetItem, GetItemViewType and IsEnabled
 * each rebuild the row list from GetRowTypes. That method starts from a fixed ordered menu, drops
 * each optional row whose flag is false, and can put a close-menu row first. Property setters
 * store display state and call NotifyDataSetChanged so the list redraws. GetView inflates one of
 * four layouts by view type, keeps the child views in a holder on the view's Tag, and UpdateView
 * fills them from the stored state for that row's type.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using SolteLio.Drawing;
using SolteLio;

namespace SafeZoneApp.UI.Main
{
    public class DrawerAdapter : BaseAdapter
    {
        /// <summary>
        /// Built from the constructor's context; GetView uses it for every newly inflated row view.
        /// </summary>
        private readonly LayoutInflater _inflator;
	    /// <summary>
	    /// Fixed at construction; when true, GetRowTypes inserts a CloseMainMenu row at index 0 and
	    /// every other row moves down by one.
	    /// </summary>
	    private readonly bool _showCloseMenuRow;
        /// <summary>
        /// Display state read by UpdateView and UpdateProfileView when a row is bound; each field
        /// has a property whose setter triggers a redraw.
        /// </summary>
        private string? _emailAddress;
        /// <summary>
        /// Row visibility flags. GetRowTypes removes the matching row whenever a flag is false, so
        /// all seven optional rows stay hidden until their flag is set true.
        /// </summary>
        private bool _hasBusRow;
        private bool _hasInformationRow;
        private bool _hasSignOutRow;
        private bool _hasSupportRow;
        private bool _hasTermsAndConditionsRow;
        private bool _hasAddOrganizationRow;
        private bool _hasTipsRow;
        /// <summary>
        /// Version row state; when both are true, the checking text wins over the new-version text.
        /// </summary>
        private bool _isCheckingVersion;
        private bool _isNewVersionAvailable;
        private bool _isProfileAvailable;
        private bool _isProfileRefreshing;
        private Drawable? _profilePhoto;
        private string? _tipReportingFeatureName;
        private string? _userName;
        private string? _version;
        private NImage _versionIcon = null!;

        /// <summary>
        /// Calls GetRowTypes on every read, so Count always matches the current flags and the
        /// close-menu choice.
        /// </summary>
        public override int Count => GetRowTypes().Count;
        /// <summary>
        /// Second line of the Version row. This setter, like the other non-flag setters, notifies
        /// even when the value is unchanged; the getter returns null until a value is set, despite
        /// its non-nullable type.
        /// </summary>
        public string DisplayVersion
        {
            get => _version!;
            set
            {
                _version = value;
                NotifyDataSetChanged();
            }
        }

        public string EmailAddress
        {
            get => _emailAddress!;
            set
            {
                _emailAddress = value;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// The flag setters notify only when the value actually changes, so setting the same value
        /// again does not refresh the list.
        /// </summary>
        public bool HasBusRow
        {
            get => _hasBusRow;
            set
            {
                if (_hasBusRow != value)
                {
                    _hasBusRow = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public bool HasInformationRow
        {
            get => _hasInformationRow;
            set
            {
                if (_hasInformationRow != value)
                {
                    _hasInformationRow = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public bool HasSignOutRow
        {
            get => _hasSignOutRow;
            set
            {
                if (_hasSignOutRow != value)
                {
                    _hasSignOutRow = value;
                    NotifyDataSetChanged();
                }
            }
        }


        public bool HasSupportRow
        {
            get => _hasSupportRow;
            set
            {
                if (_hasSupportRow != value)
                {
                    _hasSupportRow = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public bool HasTermsAndConditionsRow
        {
            get => _hasTermsAndConditionsRow;
            set
            {
                if (_hasTermsAndConditionsRow != value)
                {
                    _hasTermsAndConditionsRow = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public bool HasTipsRow
        {
            get => _hasTipsRow;
            set
            {
                if (_hasTipsRow != value)
                {
                    _hasTipsRow = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public bool HasAddOrganizationRow
        {
            get => _hasAddOrganizationRow;
            set 
            {
                if (_hasAddOrganizationRow != value)
                {
                    _hasAddOrganizationRow = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public bool IsCheckingVersion
        {
            get => _isCheckingVersion;
            set
            {
                _isCheckingVersion = value;
                NotifyDataSetChanged();
            }
        }
        public bool IsNewVersionAvailable
        {
            get => _isNewVersionAvailable;
            set
            {
                _isNewVersionAvailable = value;
                NotifyDataSetChanged();
            }
        }

        public bool IsProfileAvailable
        {
            get => _isProfileAvailable;
            set
            {
                _isProfileAvailable = value;
                NotifyDataSetChanged();
            }
        }

        public bool IsProfileRefreshing
        {
            get => _isProfileRefreshing;
            set
            {
                _isProfileRefreshing = value;
                NotifyDataSetChanged();
            }
        }

        public Drawable ProfilePhoto
        {
            get => _profilePhoto!;
            set
            {
                _profilePhoto = value;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Label text of the ReportTip row; like the flags, it notifies only when the text changes.
        /// </summary>
        public string TipReportingFeatureName
        {
            get => _tipReportingFeatureName!;
            set
            {
                if (_tipReportingFeatureName != value)
                {
                    _tipReportingFeatureName = value;
                    NotifyDataSetChanged();
                }
            }
        }

        public string UserName
        {
            get => _userName!;
            set
            {
                _userName = value;
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Turned into a drawable resource id when the Version row is drawn.
        /// </summary>
        public NImage VersionIcon
        {
            get => _versionIcon;
            set
            {
                _versionIcon = value;
                NotifyDataSetChanged();
            }
        }

        // Number of different view types
        public override int ViewTypeCount => 4;

        public DrawerAdapter([NotNull]Context context, bool showCloseMenuRow)
        {
            _inflator = LayoutInflater.From(context)!;
	        _showCloseMenuRow = showCloseMenuRow;
        }

        /// <summary>
        /// Returning false makes the list ask IsEnabled for each position, so some rows can be made
        /// non-clickable.
        /// </summary>
        public override bool AreAllItemsEnabled() => false;

        /// <summary>
        /// Position is checked against the inclusive range 0 to Count - 1. Each call returns a new
        /// DrawerRow with only Type set, so Title stays null.
        /// </summary>
        public override Java.Lang.Object? GetItem(int position)
        {
            Validate.Argument.IsInsideInclusiveBounds(nameof(position), position, 0, Count - 1);

            return new DrawerRow
            {
                Type = GetRowTypes()[position]
            };
        }

        /// <summary>
        /// Ids are just positions, so they shift whenever an optional row is shown or hidden.
        /// </summary>
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Returns the ViewType ordinal that the list uses to match recycled views to rows.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            Validate.Argument.IsInsideInclusiveBounds(nameof(position), position, 0, Count - 1);

            var row = (DrawerRow) GetItem(position)!;

            return (int) GetItemViewType(row);
        }

        /// <summary>
        /// Example: with all seven flags false and no close row, the 16 entries become 9: Profile,
        /// Seperator, Settings, Notifications, Regions, AlertDevices, Diagnostics, Version and
        /// PrivacyPolicy. With the close row turned on there are 10 rows, and CloseMainMenu is at
        /// index 0.
        /// </summary>
        private List<DrawerRowType> GetRowTypes()
        {
            // The order of this list is the order shown in the drawer; the entries with no flag
            // are always present.
            var rows = new List<DrawerRowType>
            {
                DrawerRowType.Profile,
                DrawerRowType.Seperator,
                DrawerRowType.Settings,
                DrawerRowType.AddOrganization,
                DrawerRowType.ReportTip,
                DrawerRowType.Information,
                DrawerRowType.Notifications,
                DrawerRowType.Buses,
                DrawerRowType.Regions,
                DrawerRowType.AlertDevices,
                DrawerRowType.Diagnostics,
                DrawerRowType.Version,
                DrawerRowType.Feedback,
                DrawerRowType.PrivacyPolicy,
                DrawerRowType.TermsAndConditions,
                DrawerRowType.SignOut
            };

            if (HasInformationRow == false)
            {
                rows.Remove(DrawerRowType.Information);
            }

            if (HasBusRow == false)
            {
                rows.Remove(DrawerRowType.Buses);
            }

            if (HasSupportRow == false)
            {
                rows.Remove(DrawerRowType.Feedback);
            }

            if (HasTipsRow == false)
            {
                rows.Remove(DrawerRowType.ReportTip);
            }

            if (HasTermsAndConditionsRow == false)
            {
                rows.Remove(DrawerRowType.TermsAndConditions);
            }

            if (HasSignOutRow == false)
            {
                rows.Remove(DrawerRowType.SignOut);
            }

            if (HasAddOrganizationRow == false) 
            {
                rows.Remove(DrawerRowType.AddOrganization);
            }

            // Inserted after the removals, so it is first whatever the flags are.
            if (_showCloseMenuRow)
            {
	            rows.Insert(0, DrawerRowType.CloseMainMenu);
            }
            
            return rows;
        }

        /// <summary>
        /// A layout is inflated only when no recycled view is passed in; otherwise the holder on
        /// that view's Tag is reused. In both cases UpdateView rebinds the row, because a recycled
        /// view still shows the previous row's content.
        /// </summary>
        public override View GetView(int position, View? convertView, ViewGroup? parent)
        {
            Validate.Argument.IsInsideInclusiveBounds(nameof(position), position, 0, Count - 1);

            var row = (DrawerRow) GetItem(position)!;
            var viewType = (ViewType) GetItemViewType(row);

            DrawerViewHolder holder;
            if (convertView == null)
            {
                View view;
                switch (viewType)
                {
                    case ViewType.SingleLineButton:
                        // Passing null as the parent means no container supplies layout params for
                        // the inflated root.
                        view = _inflator.Inflate(Resource.Layout.DrawerButtonSingleLineItem, null)!;
                        break;

                    case ViewType.TwoLineButton:
                        view = _inflator.Inflate(Resource.Layout.DrawerButtonTwoLineItem, null)!;
                        break;

                    case ViewType.Seperator:
                        view = _inflator.Inflate(Resource.Layout.DrawerSeperatorItem, null)!;
                        break;

                    case ViewType.Profile:
                        view = _inflator.Inflate(Resource.Layout.DrawerProfileItem, null)!;
                        break;

                    default:
                        throw new InvalidOperationException("Unknown view type");
                }

                holder = new DrawerViewHolder(view);
                // Storing the holder in Tag lets later calls skip the child-view lookups when this
                // view is recycled.
                view.Tag = holder;
            }
            else
            {
                // The list passes back only views of the same view type, so this holder came from
                // the matching layout.
                holder = (DrawerViewHolder) convertView.Tag!;
            }

            UpdateView(row, holder);

            return holder.View;
        }
        
        /// <summary>
        /// Only Seperator, Version and any type not listed here return false, so those rows cannot
        /// be clicked.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            Validate.Argument.IsInsideInclusiveBounds(nameof(position), position, 0, Count - 1);

            var row = (DrawerRow) GetItem(position)!;
            switch (row.Type)
            {
                case DrawerRowType.Profile:
                case DrawerRowType.Settings:
                case DrawerRowType.Information:
                case DrawerRowType.Notifications:
                case DrawerRowType.Buses:
                case DrawerRowType.Regions:
                case DrawerRowType.AlertDevices:
                case DrawerRowType.Diagnostics:
                case DrawerRowType.Feedback:
                case DrawerRowType.PrivacyPolicy:
                case DrawerRowType.TermsAndConditions:
                case DrawerRowType.SignOut:
                case DrawerRowType.AddOrganization:
                case DrawerRowType.CloseMainMenu:
                case DrawerRowType.ReportTip:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// A missing name or email shows as empty text. The photo is set only when one exists;
        /// otherwise the icon keeps whatever image it already shows.
        /// </summary>
        private void UpdateProfileView(DrawerViewHolder holder)
        {
            holder.Label1.SetText(_userName ?? string.Empty, TextView.BufferType.Normal);
            holder.Label2.SetText(_emailAddress ?? string.Empty, TextView.BufferType.Normal);
            if (_profilePhoto != null)
            {
                holder.Icon.SetImageDrawable(_profilePhoto);
            }

            // The spinner shows while the profile is not yet available or is refreshing. Invisible
            // keeps its space, so the row layout does not move.
            if ((_isProfileAvailable == false) || _isProfileRefreshing)
            {
                holder.ProgressBar.Visibility = ViewStates.Visible;
            }
            else
            {
                holder.ProgressBar.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Sets the label, icon and arrow for each row type. The right arrow is hidden on
        /// CloseMainMenu, Version and SignOut and shown on every other button row.
        /// </summary>
        private void UpdateView(DrawerRow row, DrawerViewHolder holder)
        {
            switch (row.Type)
            {
                case DrawerRowType.CloseMainMenu:
                {
                    holder.Label1.SetText("Close main menu", TextView.BufferType.Normal);
                    holder.RightArrow.Visibility = ViewStates.Invisible;
                    break;
                }

                case DrawerRowType.Profile:
                {
                    UpdateProfileView(holder);
                    break;
                }

                case DrawerRowType.Seperator:
                    {
                        holder.Label1.SetText(row.Title!, TextView.BufferType.Normal);
                        break;
                    }

                case DrawerRowType.Settings:
                {
                    holder.Label1.SetText(Resource.String.DrawerSettings);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_settings);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.AddOrganization:
                {
                    holder.Label1.SetText(Resource.String.DrawerAddOrganization);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_add_organization);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.ReportTip:
                    {
                        // Takes its text from TipReportingFeatureName rather than from a string
                        // resource.
                        holder.Label1.SetText(TipReportingFeatureName, TextView.BufferType.Normal);
                        holder.Icon.SetImageResource(Resource.Drawable.reportatip_timeline);
                        holder.RightArrow.Visibility = ViewStates.Visible;
                        break;
                    }

                case DrawerRowType.Information:
                {
                    holder.Label1.SetText(Resource.String.DrawerInformation);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_information);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.Notifications:
                {
                    holder.Label1.SetText(Resource.String.DrawerNotifications);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_notification);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.Buses:
                {
                    holder.Label1.SetText(Resource.String.DrawerBuses);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_person);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.Regions:
                {
                    holder.Label1.SetText(Resource.String.DrawerRegions);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_regions);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.AlertDevices:
                    {
                        holder.Label1.SetText(Resource.String.DrawerAlertDevices, TextView.BufferType.Normal);
                        holder.Icon.SetImageResource(Resource.Drawable.icon_list_device);
                        holder.RightArrow.Visibility = ViewStates.Visible;
                        break;
                    }

                case DrawerRowType.Diagnostics:
                    {
                        holder.Label1.SetText(Resource.String.DrawerDiagnostics, TextView.BufferType.Normal);
                        holder.Icon.SetImageResource(Resource.Drawable.icon_list_diagnostic);
                        holder.RightArrow.Visibility = ViewStates.Visible;
                        break;
                    }

                case DrawerRowType.Version:
                {
                    // Checking takes precedence: if both IsCheckingVersion and
                    // IsNewVersionAvailable are true, the checking text is shown.
                    if (IsCheckingVersion)
                    {
                        holder.Label1.SetText(Resource.String.DrawerAppVersionChecking, TextView.BufferType.Normal);
                    }
                    else if (IsNewVersionAvailable)
                    {
                        holder.Label1.SetText(Resource.String.DrawerAppVersionNewVersionFound, TextView.BufferType.Normal);
                    }
                    else
                    {
                        holder.Label1.SetText(Resource.String.DrawerAppVersionUpToDate, TextView.BufferType.Normal);
                    }

                    holder.Label2.SetText(_version!, TextView.BufferType.Normal);

                    holder.Icon.SetImageResource(NImageExtensions.GetResourceId(VersionIcon));
                    // Removes any animation attached to the icon view before the version icon is
                    // displayed.
                    holder.Icon.Animation = null;
                    holder.RightArrow.Visibility = ViewStates.Invisible;
                    break;
                }

                case DrawerRowType.Feedback:
                {
                    holder.Label1.SetText(Resource.String.DrawerSupport);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_support);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.PrivacyPolicy:
                {
                    holder.Label1.SetText(Resource.String.DrawerPrivacyPolicy);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_privacy);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.TermsAndConditions:
                {
                    holder.Label1.SetText(Resource.String.DrawerTermsAndConditions);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_privacy);
                    holder.RightArrow.Visibility = ViewStates.Visible;
                    break;
                }

                case DrawerRowType.SignOut:
                {
                    holder.Label1.SetText(Resource.String.DrawerSignOut);
                    holder.Icon.SetImageResource(Resource.Drawable.icon_list_exit);
                    holder.RightArrow.Visibility = ViewStates.Invisible;
                    break;
                }
            }
        }

        /// <summary>
        /// Maps each row type to one of the four layouts. Version alone uses the two-line layout,
        /// for its status and version text; every other button row is single-line.
        /// </summary>
        private static ViewType GetItemViewType(DrawerRow row)
        {
            switch (row.Type)
            {
                case DrawerRowType.CloseMainMenu:
                case DrawerRowType.Settings:
                case DrawerRowType.AddOrganization:
                case DrawerRowType.ReportTip:
                case DrawerRowType.Information:
                case DrawerRowType.Notifications:
                case DrawerRowType.Buses:
                case DrawerRowType.Regions:
                case DrawerRowType.AlertDevices:
                case DrawerRowType.Diagnostics:
                case DrawerRowType.Feedback:
                case DrawerRowType.PrivacyPolicy:
                case DrawerRowType.TermsAndConditions:
                case DrawerRowType.SignOut:
                    return ViewType.SingleLineButton;

                case DrawerRowType.Version:
                    return ViewType.TwoLineButton;

                case DrawerRowType.Profile:
                    return ViewType.Profile;

                case DrawerRowType.Seperator:
                    return ViewType.Seperator;

                default:
                    throw new InvalidOperationException("Unknown view type");
            }
        }

        /// <summary>
        /// Looks up the child views of an inflated row once. The same ids are looked up for all
        /// four layouts, and UpdateView touches only the views its row type uses.
        /// </summary>
        private class DrawerViewHolder : Java.Lang.Object
        {
            public DrawerViewHolder(View view)
            {
                View = view;

                Label1 = view.FindViewById<TextView>(Resource.Id.IDS_DrawerItemLabel)!;
                Label2 = view.FindViewById<TextView>(Resource.Id.IDS_DrawerItemLabel2)!;
                Icon = view.FindViewById<ImageView>(Resource.Id.IDS_DrawerItemIcon)!;
                RightArrow = view.FindViewById<ImageView>(Resource.Id.IDS_RightArrow)!;
                ProgressBar = view.FindViewById<ProgressBar>(Resource.Id.IDS_ProgressBar)!;
            }

            public ImageView Icon { get; }

            public TextView Label1 { get; }

            public TextView Label2 { get; }

            public ProgressBar ProgressBar { get; }

            public ImageView RightArrow { get; }

            public View View { get; }
        }

        /// <summary>
        /// The values 0 to 3 are used directly as view type ids and must stay below ViewTypeCount,
        /// which is 4; adding a member requires raising ViewTypeCount to match.
        /// </summary>
        private enum ViewType
        {
            Profile = 0,
            Seperator,
            SingleLineButton,
            TwoLineButton
        }
    }
}
