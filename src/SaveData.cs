using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GCalEditor
{
    /// <summary>
    /// The program's settings: one dictionary for the whole program, kept in an XML file. Each
    /// value comes back with the type it was stored with (string, bool, int).
    /// </summary>
    public static class SaveData
    {
        public class Item
        {
            public string Key;
            public object Value;
        }

        private static Dictionary<string, object> _dict = new Dictionary<string, object>();
        private static XmlSerializer _serializer = new XmlSerializer(typeof(List<Item>));

        /// <summary>
        /// A missing file leaves the dictionary empty, so the callers use their defaults.
        /// </summary>
        public static void Load(string path)
        {
            _dict.Clear();
            if (File.Exists(path) == false) return;
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                foreach (Item item in (List<Item>)_serializer.Deserialize(fs))
                {
                    _dict[item.Key] = item.Value;
                }
            }
        }

        public static void Save(string path)
        {
            List<Item> items = new List<Item>();
            foreach (KeyValuePair<string, object> pair in _dict)
            {
                items.Add(new Item { Key = pair.Key, Value = pair.Value });
            }
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                _serializer.Serialize(fs, items);
            }
        }

        public static void AddToDict(string key, object value)
        {
            _dict[key] = value;
        }

        public static object GetObject(string key)
        {
            object value;
            return _dict.TryGetValue(key, out value) ? value : null;
        }
    }
}
