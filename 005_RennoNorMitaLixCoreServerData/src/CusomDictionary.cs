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
        static readonly ConcurrentDictionary<string, T> _dic = new ConcurrentDictionary<string, T>();

        public CusomDictionary()
        {
        }

        public void Add(string key, T value)
        {
            // TryAdd keeps the first value for an existing key and drops the new one; use the
            // indexer to overwrite.
            CusomDictionary<T>._dic.TryAdd(key, value);
        }

        public bool ContainsKey(string key)
        {
            return CusomDictionary<T>._dic.ContainsKey(key);
        }

        //key集合
        public ICollection<string> Keys
        {
            get { return CusomDictionary<T>._dic.Keys; }
        }

        public void Remove(List<string> keys)
        {
            if (keys != null && keys.Any())
            {
                foreach (var key in keys)
                {
                    Remove(key);
                }
            }
        }

        public bool Remove(string key)
        {
            T value;
            // Missing keys just yield false; the removed value is discarded.
            return CusomDictionary<T>._dic.TryRemove(key, out value);
        }

        public bool TryGetValue(string key, out T value)
        {
            return CusomDictionary<T>._dic.TryGetValue(key, out value);
        }

        public ICollection<T> Values
        {
            get { return CusomDictionary<T>._dic.Values; }
        }

        public T this[string key]
        {
            // Throws KeyNotFoundException for a missing key, unlike TryGetValue.
            get { return CusomDictionary<T>._dic[key]; }
            set { CusomDictionary<T>._dic[key] = value; }
        }
    }
}
