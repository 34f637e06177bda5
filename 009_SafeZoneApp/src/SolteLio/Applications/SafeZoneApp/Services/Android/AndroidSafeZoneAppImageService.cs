/*
 * Loads Android drawables by matching a property name to an int field of a configured drawable
 * resource type. It wraps the drawable and its id in an AndroidImage.
 */
using System;
using System.Linq;
using AndroidX.Core.Content;
using SolteLio.Diagnostics;
using SolteLio.Drawing;

#nullable enable

namespace SolteLio.Applications.SafeZoneApp.Services.Android
{
    public class AndroidSafeZoneAppImageServiceSettings : Settings
    {
        [Preserve]
        public AndroidSafeZoneAppImageServiceSettings([NotNull] Type drawableResourceType)
        {
            DrawableResourceType = drawableResourceType;
        }

        public Type DrawableResourceType { get; }
    }

    public class AndroidSafeZoneAppImageService : SafeZoneAppImageService
    {
        readonly AndroidSafeZoneAppImageServiceSettings _settings;

        /// <summary>
        /// A new transparent image is built on every call. It stands in for a null name or a
        /// missing resource so callers always get an image.
        /// </summary>
        static NImage NewEmptyImage() => new AndroidImage(new global::Android.Graphics.Drawables.ColorDrawable(global::Android.Graphics.Color.Transparent));

        [Preserve]
        public AndroidSafeZoneAppImageService([NotNull] AndroidSafeZoneAppImageServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        protected override NImage GetImage(string? propertyName = null)
        {
            if (propertyName is null) return NewEmptyImage();

            // Uses the same exact-name lookup over public int fields as the string service. A
            // missing field logs an error and returns the transparent image.
            var fieldInformation = _settings.DrawableResourceType.GetFields().FirstOrDefault(x => x.FieldType == typeof(int) && x.Name == propertyName);
            if (fieldInformation is null)
            {
                Tracer.For(this).Error($"Missing drawable resource {propertyName}");
                return NewEmptyImage();
            }

            var resourceId = (int) fieldInformation.GetValue(_settings.DrawableResourceType)!;
            // The resource id is passed along with the drawable so the image keeps its source id.
            return new AndroidImage(ContextCompat.GetDrawable(global::Android.App.Application.Context!, resourceId)!, resourceId);
        }
    }
}
