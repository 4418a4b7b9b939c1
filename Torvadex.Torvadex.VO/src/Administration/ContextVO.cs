/*
 * Stores a map from string keys to lists of strings as two parallel lists, _keys and _values, and
 * these lists are what gets serialized. The dictionary form is rebuilt on demand and cached in a
 * field that is not serialized. Contains checks a flat key-to-value context against that cached
 * map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract]
    public class ContextVO
    {
        #region Atributos
        [DataMember]
        private List<string> _keys = new List<string>();

        [DataMember]
        private List<List<string>> _values = new List<List<string>>();
        #endregion

        #region Atributos não serializáveis
        [NonSerialized()]
        [XmlIgnore]
        private Dictionary<string, List<string>> _dictionary;
        #endregion

        #region Propriedades
        public List<string> Keys
        {
            get { return _keys; }
            set { _keys = value; }
        }

        public List<List<string>> Values
        {
            get { return _values; }
            set { _values = value; }
        }
        #endregion

        #region Construtores
        public ContextVO()
        {
            Initialize(null);
        }

        public ContextVO(Dictionary<string, List<string>> dictionary)
        {
            Initialize(dictionary);
        }

        /// <summary>
        /// Copies entries pairwise so that _keys[i] and _values[i] stay aligned; the inner lists
        /// are added by reference, not duplicated.
        /// </summary>
        private void Initialize(Dictionary<string, List<string>> dictionary = null)
        {
            _keys = new List<string>();
            _values = new List<List<string>>();

            if (dictionary == null)
            {
                return;
            }

            foreach (KeyValuePair<string, List<string>> item in dictionary)
            {
                _keys.Add(item.Key);
                _values.Add(item.Value);
            }
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// The dictionary is built on the first call and reused after that, so later changes made
        /// through Keys or Values do not show up in it.
        /// </summary>
        public Dictionary<string, List<string>> CreateDictionary()
        {
            if (_dictionary == null)
            {
                _dictionary = this.CreateDictionaryInternal();
            }

            return _dictionary;
        }

        private Dictionary<string, List<string>> CreateDictionaryInternal()
        {
            Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();

            if (_keys == null)
            {
                return dictionary;
            }

            // Needs _values to have at least as many entries as _keys, and a duplicate key makes
            // Dictionary.Add throw ArgumentException.
            for (int i = 0; i < _keys.Count; i++)
            {
                dictionary.Add(_keys[i], _values[i]);
            }

            return dictionary;
        }

        public bool Contains(Dictionary<string, string> context)
        {
            return this.Contains(this.CreateDictionary(), context);
        }

        /// <summary>
        /// Context keys missing from the dictionary are ignored, and the method returns false only
        /// when a shared key's list lacks the context value. With a stored map {A:[x,y]}, the
        /// context {A:y, B:z} gives true and {A:z} gives false; an empty context gives true.
        /// </summary>
        private bool Contains(Dictionary<string, List<string>> dictionary, Dictionary<string, string> context)
        {
            foreach (KeyValuePair<string, string> pair in context)
            {
                if (!dictionary.ContainsKey(pair.Key))
                {
                    continue;
                }

                if (!dictionary[pair.Key].Contains(pair.Value))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }   
}
