/*
 * Thread-safe string-keyed map that wraps a ConcurrentDictionary and adds removal of a whole list
 * of keys. Add keeps the first value stored for a key, while the indexer overwrites it. Callers
 * therefore choose first-wins or last-wins by which of the two they use.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 自定义字典。线程安全
    /// </summary>
    public class CusomDictionary<T>
    {
        //线程安全的字典
        readonly ConcurrentDictionary<string, T> _dic = new ConcurrentDictionary<string, T>();

        public CusomDictionary()
        {
        }

        public void Add(string key, T value)
        {
            // TryAdd leaves an existing entry untouched and reports nothing, so a value for a
            // duplicate key is silently dropped.
            this._dic.TryAdd(key, value);
        }

        public bool ContainsKey(string key)
        {
            return this._dic.ContainsKey(key);
        }

        //key集合
        public ICollection<string> Keys
        {
            get { return this._dic.Keys; }
        }

        public void Remove(List<string> keys)
        {
            if (keys != null && keys.Any())
            {
                foreach (var key in keys)
                {
                    // Absent keys are skipped. Each key is removed on its own, so other threads
                    // can change the map between two removals.
                    Remove(key);
                }
            }
        }

        public bool Remove(string key)
        {
            T value;
            return this._dic.TryRemove(key, out value);
        }

        public bool TryGetValue(string key, out T value)
        {
            return this._dic.TryGetValue(key, out value);
        }

        public ICollection<T> Values
        {
            get { return this._dic.Values; }
        }

        public T this[string key]
        {
            // Reading a missing key throws KeyNotFoundException; use TryGetValue when the key may
            // be absent.
            get { return this._dic[key]; }
            set { this._dic[key] = value; }
        }
    }
}
