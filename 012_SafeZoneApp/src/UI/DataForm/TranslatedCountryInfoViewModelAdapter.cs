/*
 * An ArrayAdapter over country view models. It shows the selected item as its short ISO-code label
 * and finds an item's position from a region code. Every constructor that takes a Context creates
 * the LayoutInflater that GetView uses.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class TranslatedCountryInfoViewModelAdapter : ArrayAdapter<TranslatedCountryInfoViewModel>
    {
        private LayoutInflater _inflator;

        /// <summary>
        /// Runtime wrapping constructor. It leaves _inflator unset.
        /// </summary>
        public TranslatedCountryInfoViewModelAdapter(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public TranslatedCountryInfoViewModelAdapter(Context context, int textViewResourceId)
            : base(context, textViewResourceId)
        {
            CreateInflator(context);
        }

        public TranslatedCountryInfoViewModelAdapter(Context context, int resource, int textViewResourceId)
            : base(context, resource, textViewResourceId)
        {
            CreateInflator(context);
        }

        public TranslatedCountryInfoViewModelAdapter(Context                        context,
                                                     int                            textViewResourceId,
                                                     TranslatedCountryInfoViewModel[] objects)
            : base(context, textViewResourceId, objects)
        {
            CreateInflator(context);
        }

        public TranslatedCountryInfoViewModelAdapter(Context                        context,
                                                     int                            resource,
                                                     int                            textViewResourceId,
                                                     TranslatedCountryInfoViewModel[] objects)
            : base(context, resource, textViewResourceId, objects)
        {
            CreateInflator(context);
        }

        public TranslatedCountryInfoViewModelAdapter(Context                                context,
                                                     int                                    textViewResourceId,
                                                     IList<TranslatedCountryInfoViewModel> objects)
            : base(context, textViewResourceId, objects)
        {
            CreateInflator(context);
        }

        public TranslatedCountryInfoViewModelAdapter(Context                                context,
                                                     int                                    resource,
                                                     int                                    textViewResourceId,
                                                     IList<TranslatedCountryInfoViewModel> objects)
            : base(context, resource, textViewResourceId, objects)
        {
            CreateInflator(context);
        }

        private void CreateInflator([NotNull]Context context)
        {
            _inflator = LayoutInflater.From(context);
        }

        /// <summary>
        /// A linear scan compares each item's IsoCode with the upper-cased argument, so "gb"
        /// matches an item coded "GB". Null or unmatched codes give -1, which SetCountryCode checks
        /// before selecting.
        /// </summary>
        public int GetPosition(string regionCode)
        {
            if (regionCode == null)
            {
                return -1;
            }

            for (var i = 0; i < Count; i++)
            {
                if (GetItem(i).CountryInfo.IsoCode == regionCode.ToUpperInvariant())
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Only the closed spinner's view is overridden. Drop-down rows come from the base adapter
        /// using its drop-down resource.
        /// </summary>
        public override View GetView(int       position,
                                     View      convertView,
                                     ViewGroup parent)
        {
            if (convertView == null)
            {
                // Inflated without a parent, so the root element's layout parameters aren't
                // applied.
                convertView = _inflator.Inflate(Resource.Layout.view_data_form_mobile_number_area_code, null);
            }

            var viewModel = GetItem(position);

            // If the layout's root isn't a TextView, the view is returned without any text.
            var textView = convertView as TextView;
            textView?.SetText(viewModel.ToShortString(), TextView.BufferType.Normal);

            return convertView;
        }
    }
}
