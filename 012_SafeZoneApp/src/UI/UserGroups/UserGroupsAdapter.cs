/*
 * Flattens safe zones and their notification groups into one list of UserGroupRow items for a
 * ListView. Update appends rows. The two-argument form adds, for each safe zone, a header row
 * followed by that zone's groups or a single no-groups row. The one-argument form adds the groups
 * alone, or one no-groups row. GetView inflates a layout for each row type and hands the view
 * holder kept in the view's tag to the row, which then drives its own binding. The rows are
 * disposed together with the adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio;
using SolteLio.Widget;
using SolteLio.Applications.SafeZoneApp.Screens.UserGroups;
using SolteLio.SafeZone.Core.Protocol;
using Android.Content;
using Android.Views;


namespace SafeZoneApp.UI.UserGroups
{
    public class UserGroupsAdapter : BaseAdapterEx
    {
        private readonly LayoutInflater _inflator;
        private readonly Action<UserGroupRow> _onCheckboxClickedAction;
        /// <summary>
        /// Update never clears this list, so each call appends to the rows already present.
        /// </summary>
        private readonly List<UserGroupRow> _rows = new List<UserGroupRow>();


        public UserGroupsAdapter([NotNull] Context context, [NotNull] Action<UserGroupRow> onCheckboxClickedAction)
        {
            _onCheckboxClickedAction = onCheckboxClickedAction;
            _inflator = LayoutInflater.From(context);
        }


        protected override void OnDisposing()
        {
            using (Disposable.ForEach(_rows))
            {
            }

            base.OnDisposing();
        }


        public override int Count
        {
            get { return _rows.Count; }
        }


        /// <summary>
        /// This must cover every value GetItemViewType returns (three row types here) so that
        /// recycled views are only offered to rows of the same type.
        /// </summary>
        public override int ViewTypeCount => 3;


        /// <summary>
        /// Every row reports itself as disabled, so list selection does not apply; checkbox clicks
        /// are handled by the holder instead.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }


        public override Java.Lang.Object GetItem(int position)
        {
            return _rows[position];
        }


        public override long GetItemId(int position)
        {
            return position;
        }


        public override int GetItemViewType(int position)
        {
            return (int) _rows[position].RowType;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            UserGroupRow row = _rows[position];

            // A given convertView was built for the same view type, so its Tag already holds a
            // matching holder.
            switch ((UserGroupRowType) GetItemViewType(position))
            {
                case UserGroupRowType.SafeZone:
                    if (convertView == null)
                    {
                        convertView = _inflator.Inflate(Resource.Layout.UserGroupSafeZoneHeader, null);
                        convertView.Tag = new UserGroupViewHolder(convertView);
                    }

                    row.AttachView((UserGroupViewHolder) convertView.Tag);

                    break;

                case UserGroupRowType.UserGroup:
                    if (convertView == null)
                    {
                        convertView = _inflator.Inflate(Resource.Layout.UserGroupItem, null);
                        convertView.Tag = new UserGroupViewHolder(convertView);
                    }

                    row.AttachView((UserGroupViewHolder) convertView.Tag);

                    break;

                // The placeholder gets no view holder, and its row is never attached.
                case UserGroupRowType.NoGroups:
                    if (convertView == null)
                    {
                        convertView = _inflator.Inflate(Resource.Layout.UserGroupSafeZoneNoGroupsItem, null);
                    }

                    break;

                default:
                    throw new InvalidOperationException("Invalid row type");
            }
            
            return convertView;
        }


        public override bool IsEnabled(int position)
        {
            return false;
        }


        public void Update([NotNull] IEnumerable<XSafeZone> safeZones, [NotNull] IEnumerable<UserGroup> notificationGroups)
        {
            foreach (var safeZone in safeZones)
            {
                _rows.Add(new UserGroupRow(safeZone));
                // Example: zones A and B, with groups g1 and g2 in A and none in B, give the rows
                // A, g1, g2, B, no-groups.
                var groups = notificationGroups.Where(x => x.SafeZoneId == safeZone.Id).ToList();
                if (groups.Count > 0)
                {
                    _rows.AddRange(groups.Select(x => new UserGroupRow(x, _onCheckboxClickedAction)));
                }
                else
                {
                    _rows.Add(new UserGroupRow(UserGroupRowType.NoGroups));
                }
            }

            NotifyDataSetChanged();
        }


        public void Update([NotNull] IEnumerable<UserGroup> notificationGroups)
        {
            var groups = notificationGroups.ToList();
            if (groups.Count > 0)
            {
                _rows.AddRange(groups.Select(x => new UserGroupRow(x, _onCheckboxClickedAction)));
            }
            else
            {
                _rows.Add(new UserGroupRow(UserGroupRowType.NoGroups));
            }
            
            NotifyDataSetChanged();
        }
    }
}
