/*
 * Feeds a list view with two sections of alert devices, enabled ones first and available ones
 * after. Each section starts with a heading row, and a section is left out entirely when its
 * collection is empty. GetTypedItem maps a position onto a row on every call, and Count, GetView,
 * GetItemViewType and IsEnabled all depend on that mapping. A change in either observable
 * collection triggers a full refresh, and every view holder created is added to the adapter's
 * Disposable so it is released with the adapter.
 */
using System;
using System.Collections.Specialized;
using Android.Content;
using Android.Views;
using Java.Lang;
using SolteLio.Applications.SafeZoneApp.Screens.AlertDevices;
using SolteLio.Collections.Specialized;
using SolteLio.Data;
using SolteLio.Reactive.ObjectModel;
using SolteLio.Widget;
using SolteLio;

namespace SafeZoneApp.UI.AlertDevices
{
    public class AlertDevicesAdapter : BaseAdapterEx
    {
        private readonly IRxReadOnlyObservableCollection<AlertDeviceViewModel> _availableDevices;

        private readonly IBindingObject _bindingObject;

        private readonly Context _context;

        private readonly IRxReadOnlyObservableCollection<AlertDeviceViewModel> _enabledDevices;

        private readonly LayoutInflater _inflater;

        public AlertDevicesAdapter(
            [NotNull] Context context,
            [NotNull] IRxReadOnlyObservableCollection<AlertDeviceViewModel> availableDevices,
            [NotNull] IRxReadOnlyObservableCollection<AlertDeviceViewModel> enabledDevices)
        {
            _inflater = LayoutInflater.FromContext(context);

            _availableDevices = availableDevices;
            _enabledDevices = enabledDevices;

            // The subscriptions are kept in Disposable so they end with the adapter, and any
            // change in either collection redraws the whole list.
            Disposable.Add(_availableDevices.CollectionChanged.Subscribe(OnCollectionChanged));
            Disposable.Add(_enabledDevices.CollectionChanged.Subscribe(OnCollectionChanged));

            // The context also serves as the binding object for every view holder, so a context
            // that does not implement IBindingObject is rejected.
            _bindingObject = context as IBindingObject;
            _context = context;

            if (_bindingObject == null)
                throw new ArgumentException("Context must implement IBindingObject");
        }

        public override int Count
        {
            get
            {
                // A section adds its devices plus one heading, and only when it has devices.
                // Example: 2 enabled and 3 available devices give 3 + 4 = 7 rows; with no enabled
                // devices the total is 0 + 4 = 4.
                var count = 0;

                if (_enabledDevices.Count > 0)
                    count += (_enabledDevices.Count + 1);

                if (_availableDevices.Count > 0)
                    count += (_availableDevices.Count + 1);

                return count;
            }
        }

        /// <summary>
        /// There are two types, heading and device. Android requires GetItemViewType to return
        /// values from 0 to ViewTypeCount - 1.
        /// </summary>
        public override int ViewTypeCount => 2;

        /// <summary>
        /// Returning false makes the list ask IsEnabled for each position, which keeps headings
        /// unclickable.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        private View CreateDeviceHeadingRow(View convertView, AlertDeviceRow row)
        {
            AlertDeviceHeadingViewHolder viewHolder;

            // The list passes a recycled convertView only from a row of the same view type, so its
            // Tag holds a heading view holder created here.
            if (convertView == null)
            {
                viewHolder = new AlertDeviceHeadingViewHolder(_context, _bindingObject);
                Disposable.Add(viewHolder);
                convertView = viewHolder.CreateView(_inflater);
                convertView.Tag = viewHolder;
            }
            else
            {
                viewHolder = (AlertDeviceHeadingViewHolder)convertView.Tag;
            }

            viewHolder.Attach(row.Heading);

            return convertView;
        }

        private View CreateDeviceRow(View convertView, AlertDeviceRow row)
        {
            AlertDeviceViewHolder viewHolder;

            if (convertView == null)
            {
                viewHolder = new AlertDeviceViewHolder(_context, _bindingObject);
                Disposable.Add(viewHolder);
                convertView = viewHolder.CreateView(_inflater);
                convertView.Tag = viewHolder;
            }
            else
            {
                viewHolder = (AlertDeviceViewHolder)convertView.Tag;
            }

            viewHolder.Attach(row.Value);

            return convertView;
        }

        private static AlertDevicesRowType GetItemViewTypeCore(AlertDeviceRow row)
        {
            if (row.Heading != null)
                return AlertDevicesRowType.Heading;

            return AlertDevicesRowType.Device;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return GetTypedItem(position);
        }

        /// <summary>
        /// Ids are positions, so they shift whenever a collection changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            return (int)GetItemViewTypeCore(GetTypedItem(position));
        }

        public AlertDeviceRow GetTypedItem(int position)
        {
            // Example with 2 enabled and 3 available devices: position 0 is the enabled heading,
            // and 1 and 2 are enabled devices at index 0 and 1. Position 3 is the available
            // heading, and 4 to 6 are available devices. A position past the last row throws, and
            // so does any position when both collections are empty.
            var index = position;

            // Enabled devices
            if (_enabledDevices.Count > 0)
            {
                // Heading
                if (index == 0)
                {
                    return new AlertDeviceRow { Heading = _context.Resources.GetString(Resource.String.alert_devices_enabled) };
                }
                index--;

                // Row
                {
                    if (index < _enabledDevices.Count)
                    {
                        return new AlertDeviceRow { Value = _enabledDevices[index] };
                    }
                }
                // This moves index into the available section. For example, position 3 becomes 3 -
                // 1 - 2 = 0, which is the available heading.
                index -= _enabledDevices.Count;
            }

            // Available devices
            if (_availableDevices.Count > 0)
            {
                // Heading
                if (index == 0)
                {
                    return new AlertDeviceRow { Heading = _context.Resources.GetString(Resource.String.alert_devices_available) };
                }
                index--;

                // Row
                {
                    if (index < _availableDevices.Count)
                    {
                        return new AlertDeviceRow { Value = _availableDevices[index] };
                    }
                }
            }

            throw new ArrayIndexOutOfBoundsException(position);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = GetTypedItem(position);

            // The type is taken from the row already fetched, so the position mapping runs only
            // once here.
            switch (GetItemViewTypeCore(row))
            {
                case AlertDevicesRowType.Heading:
                    {
                        return CreateDeviceHeadingRow(convertView, row);
                    }

                default:
                    return CreateDeviceRow(convertView, row);
            }
        }

        public override bool IsEnabled(int position)
        {
            var type = GetItemViewTypeCore(GetTypedItem(position));

            if (type == AlertDevicesRowType.Device)
                return true;

            return false;
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            NotifyDataSetChanged();
        }
    }
}
