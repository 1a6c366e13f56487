/*
 * Keeps string-keyed values in insertion order and exposes them only by enumeration; the public
 * Add also lets collection-initializer syntax fill an instance.
 */
using System.Collections;
using System.Collections.Generic;

namespace SpeechPathology.Infrastructure.Navigation
{
    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
            => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        /// <summary>
        /// Duplicate keys are appended, not replaced.
        /// </summary>
        public void Add(string key, object value)
            => _entries.Add(new KeyValuePair<string, object>(key, value));
    }
}
