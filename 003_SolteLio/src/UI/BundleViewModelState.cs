/*
 * Stores view-model state in an Android Bundle through typed setters and TryGet readers. Each
 * setter removes the key when given null, so a later TryGet for that key returns false with a
 * default value. Values are kept under their native Bundle types except DateTimeOffset, which
 * round-trips as an invariant string.
 */
using System;
using System.Globalization;
using Android.OS;

namespace SolteLio.UI
{
    public class BundleViewModelState : IViewModelState
    {
        /// <summary>
        /// The bundle is written to directly, so changes are visible to whoever owns it.
        /// </summary>
        private readonly Bundle _bundle;

        public BundleViewModelState(Bundle bundle)
        {
            _bundle = bundle;
        }
        /// <summary>
        /// Returns the raw string mapping; unlike TryGet, no presence check is done here.
        /// </summary>
        public string GetString(string key)
        {
            return _bundle.GetString(key);
        }

        /// <summary>
        /// Null clears the key instead of storing false, so absent and false stay distinguishable.
        /// </summary>
        public void Set(string key, bool? value)
        {
            if (value == null)
            {
                _bundle.Remove(key);
            }
            else
            {
                _bundle.PutBoolean(key, value.Value);
            }
        }

        /// <summary>
        /// The round-trip O format keeps the offset and sub-second ticks, so TryGet parses back the
        /// same instant and offset.
        /// </summary>
        public void Set(string key, DateTimeOffset? value)
        {
            if (value == null)
            {
                _bundle.Remove(key);
            }
            else
            {
                _bundle.PutString(key, value.Value.ToStringInvariant("O"));
            }
        }

        public void Set(string key, int? value)
        {
            if (value == null)
            {
                _bundle.Remove(key);
            }
            else
            {
                _bundle.PutInt(key, value.Value);
            }
        }

        public void Set(string key, long? value)
        {
            if (value == null)
            {
                _bundle.Remove(key);
            }
            else
            {
                _bundle.PutLong(key, value.Value);
            }
        }

        public void Set(string key, string value)
        {
            if (value == null)
            {
                _bundle.Remove(key);
            }
            else
            {
                _bundle.PutString(key, value);
            }
        }

        public void Set(string key, byte[] value)
        {
            if (value == null)
            {
                _bundle.Remove(key);
            }
            else
            {
                _bundle.PutByteArray(key, value);
            }
        }

        /// <summary>
        /// Every TryGet checks only that the key exists, not what type was stored, so read each key
        /// with the same type it was written with.
        /// </summary>
        public bool TryGet(string key, out bool value)
        {
            if (!_bundle.ContainsKey(key))
            {
                value = default;
                return false;
            }

            value = _bundle.GetBoolean(key);
            return true;
        }

        /// <summary>
        /// Parse throws if the key holds text that is not a valid date, for example a value stored
        /// through the string setter.
        /// </summary>
        public bool TryGet(string key, out DateTimeOffset value)
        {
            if (!_bundle.ContainsKey(key))
            {
                value = default;
                return false;
            }

            value = DateTimeOffset.Parse(_bundle.GetString(key), CultureInfo.InvariantCulture);
            return true;
        }

        public bool TryGet(string key, out int value)
        {
            if (!_bundle.ContainsKey(key))
            {
                value = default;
                return false;
            }

            value = _bundle.GetInt(key);
            return true;
        }

        public bool TryGet(string key, out long value)
        {
            if (!_bundle.ContainsKey(key))
            {
                value = default;
                return false;
            }

            value = _bundle.GetLong(key);
            return true;
        }

        public bool TryGet(string key, out string value)
        {
            if (!_bundle.ContainsKey(key))
            {
                value = null;
                return false;
            }

            value = _bundle.GetString(key);
            return true;
        }

        public bool TryGet(string key, out byte[] value)
        {
            if (!_bundle.ContainsKey(key))
            {
                value = null;
                return false;
            }

            value = _bundle.GetByteArray(key);
            return true;
        }
    }
}
