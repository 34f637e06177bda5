/*
 * Holds an image and submits a SHA-1 hash of its serialized bytes as the field's value, while
 * GetBytes exposes the serialized bytes themselves. Incoming form values are ignored. Save and
 * Restore persist the serialized image under the key "Image".
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SolteLio.Drawing;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public sealed class PhotoHashFieldViewModel : DataFieldViewModel
    {
        private readonly DataFieldViewModelSettings _settings;
        private NImage _image;

        [Preserve]
        public PhotoHashFieldViewModel(DataFieldViewModelSettings settings)
        {
            _settings = settings.AsSealed();
        }

        public NImage Image
        {
            get { return _image; }
            set { this.Set(ref _image, value); }
        }

        protected override IEnumerable<XDataValue> Values
        {
            get
            {
                // The hash is recomputed each time Values is enumerated, and nothing is yielded
                // without an image.
                if (_image != null) yield return new XDataValue(GetHash());
            }
        }

        public Bytes GetBytes()
        {
            // Returns null when no image is set; otherwise it serializes with the same serializer
            // GetHash uses.
            return _image != null ? new Bytes(_settings.ImageSerializerService.Serializer.GetBytes(_image)) : null;
        }

        private string GetHash()
        {
            // Serializes the image, hashes the bytes with SHA-1, and Base32-encodes the digest
            // with trailing '=' padding removed.
            using var sha1 = SHA1.Create();

            var bytes = _settings.ImageSerializerService.Serializer.GetBytes(_image);
            var hash  = sha1.ComputeHash(bytes, 0, bytes.Length);
            return ConvertEx.ToBase32String(hash).TrimEnd('=');
        }

        /// <summary>
        /// Incoming values are discarded, so the image comes only from the setter or Restore.
        /// </summary>
        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values) { }

        public override void Restore([NotNull] IViewModelState state)
        {
            base.Restore(state);
            
            var bytes = state.GetBytes(nameof(Image));
            // A missing entry leaves any current image in place. The field is assigned directly,
            // bypassing Set.
            if (bytes != null) _image = _settings.ImageSerializerService.Serializer.GetImage(bytes);
        }

        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);
            // Nothing is written when there is no image, which is why Restore checks for null
            // bytes.
            if (Image != null) state.Set(nameof(Image), _settings.ImageSerializerService.Serializer.GetBytes(Image));
        }
    }
}
