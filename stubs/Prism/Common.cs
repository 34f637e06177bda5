// Stands in for Prism.Common: a key/value list of parameters; a missing key reads as the default.
using System.Collections.Generic;

namespace Prism.Common
{
    public abstract class ParametersBase
    {
        private readonly Dictionary<string, object> _entries = new Dictionary<string, object>();

        public void Add(string key, object value)
        {
            _entries[key] = value;
        }

        public T GetValue<T>(string key)
        {
            return _entries.TryGetValue(key, out var value) && value is T result ? result : default;
        }
    }
}
