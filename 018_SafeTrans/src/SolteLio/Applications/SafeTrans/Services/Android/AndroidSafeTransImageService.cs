/*
 * Resolves named images the same way as the string service. The member name is matched to an int
 * field of the drawable resource type from settings, and that id is loaded as an Android drawable.
 * A null name or a missing field yields a transparent placeholder instead, and a missing field is
 * also logged as an error.
 */
using System;
using System.Linq;
using AndroidX.Core.Content;
using SolteLio.Diagnostics;
using SolteLio.Drawing;

#nullable enable

namespace SolteLio.Applications.SafeTrans.Services.Android
{
    public class AndroidSafeTransImageServiceSettings : Settings
    {
        [Preserve]
        public AndroidSafeTransImageServiceSettings([NotNull] Type drawableResourceType)
        {
            DrawableResourceType = drawableResourceType;
        }

        public Type DrawableResourceType { get; }
    }

    public class AndroidSafeTransImageService : SafeTransImageService
    {
        readonly AndroidSafeTransImageServiceSettings _settings;

        /// <summary>
        /// Builds a new transparent ColorDrawable on each call, with no resource id attached.
        /// </summary>
        static NImage NewEmptyImage() => new AndroidImage(new global::Android.Graphics.Drawables.ColorDrawable(global::Android.Graphics.Color.Transparent));

        [Preserve]
        public AndroidSafeTransImageService([NotNull] AndroidSafeTransImageServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        protected override NImage GetImage(string? memberName = null)
        {
            if (memberName is null) return NewEmptyImage();

            // Only an int field whose name matches exactly qualifies, and the field list is
            // scanned on every call.
            var fieldInformation = _settings.DrawableResourceType.GetFields().FirstOrDefault(x => x.FieldType == typeof(int) && x.Name == memberName);
            if (fieldInformation is null)
            {
                Tracer.For(this).Error($"Missing drawable resource {memberName}");
                return NewEmptyImage();
            }

            var resourceId = (int) fieldInformation.GetValue(_settings.DrawableResourceType)!;
            // The resource id is stored on the AndroidImage next to the drawable, which
            // placeholder images lack.
            return new AndroidImage(ContextCompat.GetDrawable(global::Android.App.Application.Context!, resourceId)!, resourceId);
        }
    }
}
