/*
 * A string-to-string configuration store that forwards each dictionary operation to one private
 * dictionary, filled from key-value pairs, from a NameValueCollection, or left empty. Its indexer
 * differs from a plain dictionary: reading a missing key gives null instead of throwing, and
 * writing adds or overwrites.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Class that extends the IConfigurationProvider for configuration
	/// </summary>
	public class ConfigurationProvider : IConfigurationProvider
    {
		public ConfigurationProvider()
		{
		}

        public ConfigurationProvider(IEnumerable<KeyValuePair<string,string>> keyValuePairs)
        {
            // Duplicate keys in the input make ToDictionary throw, so the sequence must have
            // unique keys.
            baseDictionary = keyValuePairs.ToDictionary(k => k.Key, k => k.Value);
        }

        public ConfigurationProvider(NameValueCollection configs)
        {
            // Enumerating the collection yields its keys; a key holding several values reads back
            // as one comma-joined string.
            baseDictionary = configs.Cast<string>().Select(key => new KeyValuePair<string, string>(key, configs[key])).ToDictionary(k => k.Key, k => k.Value);
        }

        #region Implemented Interfaces

        #region IConfigurationProvider

        public int Count => baseDictionary.Count;

        public bool IsReadOnly => baseDictionary.IsReadOnly;

        public ICollection<string> Keys => baseDictionary.Keys;

        public ICollection<string> Values => baseDictionary.Values;

		#endregion

		#region IConfigurationProvider

		public string this[string key]
        {
            get => ContainsKey(key) ? baseDictionary[key] : null;
            // Goes through Add only when the key is absent, so the duplicate check never fires
            // here; a null key throws from ContainsKey.
            set { if (ContainsKey(key)) { baseDictionary[key] = value; } else { Add(key, value); } }
        }

        /// <summary>
        /// Unlike the indexer, Add throws when the key already exists.
        /// </summary>
        public void Add(string key, string value)
        {
            baseDictionary.Add(key, value);
        }

        public void Add(KeyValuePair<string, string> item)
        {
            baseDictionary.Add(item);
        }

        public void Clear()
        {
            baseDictionary.Clear();
        }
        
        public bool Contains(KeyValuePair<string, string> item)
        {
            return baseDictionary.Contains(item);
        }

        public bool ContainsKey(string key)
        {
            return baseDictionary.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
        {
            baseDictionary.CopyTo(array, arrayIndex);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return baseDictionary.GetEnumerator();
        }

        public bool Remove(string key)
        {
            return baseDictionary.Remove(key);
        }

        public bool Remove(KeyValuePair<string, string> item)
        {
            return baseDictionary.Remove(item);
        }

        public bool TryGetValue(string key, out string value)
        {
            return baseDictionary.TryGetValue(key, out value);
        }

        #endregion

        IEnumerator IEnumerable.GetEnumerator()
        {
            return baseDictionary.GetEnumerator();
        }

		#endregion

		#region Private Members

		/// <summary>
		/// Initialised here so the parameterless constructor has an empty store; the other
		/// constructors replace it.
		/// </summary>
		private readonly IDictionary<string, string> baseDictionary = new Dictionary<string, string>();

		#endregion
	}
}
