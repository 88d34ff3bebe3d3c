/*
 * Maps keys to values through two parallel lists and keeps insertion order, so entries can also be
 * reached and removed by position. Every lookup is a linear List.IndexOf scan using the key type's
 * default equality. The public Keys and Values lists must be changed together, because an entry is
 * the pair at the same index.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class IndexedDictionary<K, V> : IEnumerable<KeyValuePair<K, V>>
    {
        public IndexedDictionary()
        {
            Keys = new List<K>();
            Values = new List<V>();
        }

        /// <summary>
        /// The capacity only presizes both lists and does not limit the count.
        /// </summary>
        public IndexedDictionary(int capacity)
        {
            Keys = new List<K>(capacity);
            Values = new List<V>(capacity);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public V this[K key]
        {
            // A missing key gives IndexOf -1, so the getter throws ArgumentOutOfRangeException
            // from the list. The setter instead appends a new pair or replaces the value in place.
            get
            {
                return Values[Keys.IndexOf(key)];
            }
            set
            {
                int index = Keys.IndexOf(key);
                if (index == -1)
                {
                    Keys.Add(key);
                    Values.Add(value);
                }
                else
                {
                    Values[index] = value;
                }
            }
        }

        public List<K> Keys { get; private set; }
        public List<V> Values { get; private set; }

        public int Count
        {
            get
            {
                return Keys.Count;
            }
        }

        /// <summary>
        /// Pairs come out in insertion order, with both lists read by index at each step.
        /// </summary>
        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            for (int i = 0; i < Keys.Count; i++)
            {
                yield return new KeyValuePair<K, V>(Keys[i], Values[i]);
            }
        }

        public bool ContainsKey(K key)
        {
            return Keys.Contains(key);
        }

        public int IndexOfKey(K key)
        {
            return Keys.IndexOf(key);
        }

        /// <summary>
        /// Removing an entry shifts every later entry down by one, so an index saved earlier may
        /// now point at a different entry.
        /// </summary>
        public bool Remove(K key)
        {
            int index = Keys.IndexOf(key);
            if (index == -1)
            {
                // there is no such key in the dictionary
                return false;
            }
            // remove element at found index
            Keys.RemoveAt(index);
            Values.RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            Keys.RemoveAt(index);
            Values.RemoveAt(index);
        }

        public bool TryGetValue(K key, out V value)
        {
            int index = Keys.IndexOf(key);
            if (index > -1)
            {
                value = Values[index];
                return true;
            }
            value = default(V);
            return false;
        }

        /// <summary>
        /// Unlike the indexer setter, both Add overloads refuse a key that is already present and
        /// throw ArgumentException.
        /// </summary>
        public void Add(K key, V value)
        {
            int index = Keys.IndexOf(key);
            if (index == -1)
            {
                Keys.Add(key);
                Values.Add(value);
            }
            else
            {
                throw new ArgumentException("An element with the same key already exists", "key");
            }
        }

        public void Add(KeyValuePair<K, V> item)
        {
            int index = Keys.IndexOf(item.Key);
            if (index == -1)
            {
                Keys.Add(item.Key);
                Values.Add(item.Value);
            }
            else
            {
                throw new ArgumentException("An element with the same key already exists", "item");
            }
        }

        public void Clear()
        {
            Keys.Clear();
            Values.Clear();
        }
    }
}
