/*
 * Shows a tappable image preview for a photo form field. Tapping starts RequestPhotoActivity for a
 * result, and an image appears once Filename is given a file path. Filename and IsChanged are
 * carried through ViewState. ValidateAndStore accepts any state and writes nothing to the
 * XDataField.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SolteLio.Messaging.Modules.DataForms.Protocol;
using SafeZoneApp.UI.PhotoTaking;
using Xamarin.Essentials;
using SolteLio.Applications.SafeZoneApp.Android;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormPhotoInputView : LinearLayout, IDataFormView
    {
        private string _fileName;

        protected DataFormPhotoInputView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public DataFormPhotoInputView(Android.Content.Context context) : base(context) { }
        public DataFormPhotoInputView(Android.Content.Context context, Android.Util.IAttributeSet attributes) : base(context, attributes) { }

        /// <summary>
        /// Setting null shows the transparent color resource, which blanks the preview instead of
        /// keeping the last image.
        /// </summary>
        public Drawable Drawable
        {
            get => PreviewImage.Drawable;

            set
            {
                if (value != null)
                {
                    PreviewImage.SetImageDrawable(value);
                }
                else
                {
                    PreviewImage.SetImageResource(Android.Resource.Color.Transparent);
                }
            }
        }

        public string Filename
        {
            get => _fileName;

            // A non-empty path is decoded from disk into a bitmap and shown; null or empty leaves
            // the preview as it was. Every assignment sets IsChanged to true, including null.
            set
            {
                _fileName = value;
                if (!string.IsNullOrEmpty(_fileName))
                {
                    var bitmap = BitmapFactory.DecodeFile(_fileName);
                    PreviewImage.SetImageBitmap(bitmap);
                }
                IsChanged = true;
            }
        }

        public RelativeLayout InnerLayout => FindViewById<RelativeLayout>(Resource.Id.data_form_photo_input_view);
        public ImageView PreviewImage => FindViewById<ImageView>(Resource.Id.data_form_photo_input_view_Image);

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            // Casts the view's Context to Activity, so the view must be hosted directly in an
            // Activity. The result comes back to that Activity's OnActivityResult with request
            // code 1.
            InnerLayout.Click += (sender, args) =>
            {
                var context = (Activity)Context;
                var requestPhotoIntent = RequestPhotoActivity.NewIntent(context, true);
                context.StartActivityForResult(requestPhotoIntent, 1);
            };
        }

        public bool ValidateAndStore(bool showFieldErrors)
        {
            return true;
        }


        [NotNull]
        public XDataField DataField { get; set; }

        public bool IsChanged { get; set; }
        public View View => this;

        public Bundle ViewState
        {
            get
            {
                var bundle = new Bundle();
                bundle.PutString("filename", Filename);
                bundle.PutBoolean("changed", IsChanged);
                return bundle;
            }

            // Filename is assigned before IsChanged because the Filename setter forces IsChanged
            // to true. The later assignment puts back the saved flag.
            set
            {
                if (value != null)
                {
                    Filename = value.GetString("filename");
                    IsChanged = value.GetBoolean("changed");
                }
                else
                {
                    Filename = null;
                    IsChanged = false;
                }
            }
        }
    }
}
