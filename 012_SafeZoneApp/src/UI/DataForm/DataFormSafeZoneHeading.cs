/*
 * Displays a section heading inside a data form while meeting IDataFormView like an input view. It
 * holds a placeholder XDataField named "__HEADING__", always passes ValidateAndStore, and keeps no
 * view state.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SolteLio.Messaging.Modules.DataForms.Protocol;
using SafeZoneApp.UI.PhotoTaking;
using Xamarin.Essentials;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormSafeZoneHeading : RelativeLayout, IDataFormView
    {
        /// <summary>
        /// Initialized here so DataField is non-null without any assignment.
        /// </summary>
        public XDataField DataField { get; set; } = new XDataField("__HEADING__");

        protected DataFormSafeZoneHeading(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public DataFormSafeZoneHeading(Android.Content.Context context) : base(context) { }
        public DataFormSafeZoneHeading(Android.Content.Context context, Android.Util.IAttributeSet attributes) : base(context, attributes) { }

        public string Label
        {
            // ReSharper disable once UnusedMember.Global
            get => LabelView.Text;
            set => LabelView.Text = value;
        }

        private TextView LabelView => FindViewById<TextView>(Resource.Id.safe_zone_heading_label);

        public bool ValidateAndStore(bool showFieldErrors)
        {
            return true;
        }

        public bool IsChanged { get; set; }
        public View View => this;

        public Bundle ViewState
        {
            // Each read returns a new empty Bundle, and the setter discards its input. The label
            // text is set by the adapter when the heading is created, not restored from state.
            get => new Bundle();

            set
            {
            }
        }
    }
}
