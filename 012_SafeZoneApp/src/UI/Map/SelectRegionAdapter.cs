/*
 * Builds the rows of a selection list of safe zones and their regions. Update flattens the zones
 * into _rows, with each zone followed by its visible polygon regions sorted by DisplayNameOrId. A
 * zone with no region passing the filter is followed by a single placeholder row instead. GetView
 * picks one of three layouts by row type, and only region rows can be selected.
 */
namespace SafeZoneApp.UI.Map
{
    using Android.Content;
    using Android.Views;
    using Android.Widget;
    using SolteLio.SafeZone.Core.Protocol;
    using System.Collections.Generic;
    using System.Linq;
    using SolteLio;

    public class SelectRegionAdapter : BaseAdapter
    {
        private readonly LayoutInflater _inflater;

        private readonly List<SelectRegionHolder> _rows = new List<SelectRegionHolder>();

        /// <summary>
        /// A region whose IsHidden is null counts as visible, because GetValueOrDefault turns null
        /// into false. Non-polygon regions are left out.
        /// </summary>
        private static IEnumerable<XSafeZoneRegion> FilterRegions(IEnumerable<XSafeZoneRegion> regions)
        {
            return regions
                .Where(x => !x.Fields.IsHidden.GetValueOrDefault())
                .Where(x => x.IsPolygon)
                .OrderBy(x => x.DisplayNameOrId);
        }

        public SelectRegionAdapter([NotNull] Context context)
        {
            _inflater = LayoutInflater.From(context);
        }

        public override int Count => _rows.Count;

        /// <summary>
        /// The three types are safe zone, region and the no-regions placeholder.
        /// </summary>
        public override int ViewTypeCount => 3;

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
            var row = _rows[position];

            return (int)row.RowType;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var rowType = (SelectRegionRowType)GetItemViewType(position);
            switch (rowType)
            {
                case SelectRegionRowType.SafeZone:
                    {
                        var row = _rows[position];
                        var safezone = row.SafeZone;

                        // A recycled convertView already carries its TextView in Tag, so
                        // FindViewById runs only when a row is first inflated.
                        if (convertView == null)
                        {
                            convertView = _inflater.Inflate(SafeZoneApp.Resource.Layout.RowSelectionDialogSafeZone, null);
                            convertView.Tag = convertView.FindViewById<TextView>(SafeZoneApp.Resource.Id.text);
                        }
                        var viewHolder = (TextView)convertView.Tag;
                        viewHolder.SetText(safezone.DisplayNameOrId, TextView.BufferType.Normal);
                        break;
                    }

                case SelectRegionRowType.Region:
                    {
                        var row = _rows[position];
                        var region = row.Region;

                        if (convertView == null)
                        {
                            convertView = _inflater.Inflate(SafeZoneApp.Resource.Layout.RowSelectionDialogRegion, null);
                            convertView.Tag = convertView.FindViewById<TextView>(SafeZoneApp.Resource.Id.text);
                        }
                        var viewHolder = (TextView)convertView.Tag;
                        viewHolder.SetText(region.DisplayNameOrId, TextView.BufferType.Normal);
                        break;
                    }

                case SelectRegionRowType.NoRegions:
                    {
                        // The placeholder layout is shown as inflated and is given no data.
                        if (convertView == null)
                        {
                            convertView = _inflater.Inflate(SafeZoneApp.Resource.Layout.RowSelectionDialogNoRegions, null);
                        }
                        break;
                    }
            }

            return convertView;
        }

        public override bool IsEnabled(int position)
        {
            // Safe zone headers and placeholders return false, so only region rows respond to
            // taps.
            return (SelectRegionRowType)GetItemViewType(position) == SelectRegionRowType.Region;
        }

        public void Update([NotNull] IEnumerable<XSafeZone> safeZones)
        {
            // The rows are rebuilt from scratch on each call. Example: zone A with a hidden region
            // h, polygons b and a, and a non-polygon c, plus zone B with no regions, gives the
            // rows A, a, b, B, placeholder.
            _rows.Clear();

            foreach (var safeZone in safeZones)
            {
                _rows.Add(new SelectRegionHolder(SelectRegionRowType.SafeZone, safeZone, null));
                var regions = FilterRegions(safeZone.Regions).ToArray();
                if (regions.Length > 0)
                {
                    foreach (var region in regions)
                    {
                        // Region rows also keep their safe zone, so a selected row carries both
                        // the zone and the region.
                        _rows.Add(new SelectRegionHolder(SelectRegionRowType.Region, safeZone, region));
                    }
                }
                else
                {
                    // The placeholder is built with a null zone and a null region.
                    _rows.Add(new SelectRegionHolder(SelectRegionRowType.NoRegions, null, null));
                }
            }

            // The list is notified once, after the rebuild, so it reads Count and the rows again.
            NotifyDataSetChanged();
        }
    }
}
