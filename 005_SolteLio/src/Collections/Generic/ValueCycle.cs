/*
 * Steps through a list of values in a loop, wrapping back to the first value after the last. It
 * returns default when Values is null or empty. For example, with three values, MoveNext at index
 * 2 raises it to 3, which is at or past Count, so it resets to 0.
 */
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public class ValueCycle<T>
    {
        private int _index;

        public List<T> Values { get; set; }

        public void MoveNext()
        {
            _index++;

            if (Values == null || _index >= Values.Count)
                _index = 0;
        }

        /// <summary>
        /// Resets the index to 0 if Values was replaced by a shorter list since the last MoveNext.
        /// </summary>
        public T Current
        {
            get
            {
                if (Values == null)
                    return default;

                if (_index >= Values.Count)
                    _index = 0;

                if (Values.Count == 0)
                    return default;

                return Values[_index];
            }
        }
    }
}
