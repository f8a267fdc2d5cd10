using System.Collections;

namespace MasterDictionaries
{
    /// <summary>
    /// Рабочий словарь: ключ (слово#ar-03#) и перевод
    /// </summary>
    public class Dictionary
    {
        public Hashtable HashTable { get; } = new Hashtable();

        public int Count
        {
            get { return HashTable.Count; }
        }

        public bool Contains(string key)
        {
            return HashTable.ContainsKey(key);
        }

        public string Translate(string key)
        {
            return (string)HashTable[key];
        }

        /// <summary>
        /// A key already there keeps its translation: callers tell a refused add by the unchanged Count.
        /// </summary>
        public void Add(string key, string value)
        {
            if (!HashTable.ContainsKey(key))
                HashTable.Add(key, value);
        }
    }
}
