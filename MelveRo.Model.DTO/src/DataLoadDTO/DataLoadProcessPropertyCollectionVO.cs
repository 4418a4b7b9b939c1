using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// object que representa la colección de propiedad de process
    /// </summary>
    public class DataLoadProcessPropertyCollectionVO
    {
        #region constantes privadas

        /// <summary>
        /// List text is stored inside a single value, so the list delimiter must differ from the
        /// value delimiter.
        /// </summary>
        private const string DELIMITER_VALUES = "[(@@)]";
        private const string DELIMITER_LIST = "[(@)]";

        #endregion

        #region variables privadas

        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        #endregion

        #region constructor

        public DataLoadProcessPropertyCollectionVO(string values = null)
        {
            // Empty text would split into a single piece with no value, so it yields an empty
            // collection instead.
            if (!string.IsNullOrEmpty(values))
            {
                Initialize(values);
            }
        }
        #endregion

        #region métodos públicos

        ///<summary>
        /// Inicializa la colección de propiedad en base a los valores proporcionados
        /// </summary>
        /// <param name="values">valores de la colección de propiedades</param>
        public void Initialize(string values)
        {
            Initialize(CreateDictionary(values));
        }

        ///<summary>
        /// Inicializa la colección de propiedad en base al dictionary de propiedades proporcionado
        /// </summary>
        /// <param name="dictionary">colección de propieades</param>
        public void Initialize(Dictionary<string, string> dictionary)
        {
            foreach (KeyValuePair<string, string> item in dictionary)
            {
                // Add throws on a name already present, so initializing a collection that already
                // holds any of these names fails.
                _properties.Add(item.Key, item.Value);
            }
        }

        ///<summary>
        /// Obtiene la propiedad en base al nombre proporcionado
        /// </summary>
        /// <typeparam name="T">tipo de la propiedad</typeparam>
        /// <param name="name">nombre de la propiedad</param>
        /// <returns>Devuelve propiedad acorde al nombre buscado</returns>
        public T Get<T>(string name)
        {
            return FromString<T>(Get(name));
        }

        ///<summary>
        /// Obtiene la propiedad en base al nombre proporcionado
        /// </summary>
        /// <typeparam name="T">tipo de la propiedad</typeparam>
        /// <param name="name">nombre de la propiedad</param>
        /// <param name="valueDefault">valor por defecto a ser asignado en caso de no exitir la propiedad</param>
        /// <returns>Devuelve propiedad acorde al nombre buscado</returns>
        public T Get<T>(string name, T valueDefault)
        {
            // The default is stored as Set writes it, so it is then parsed back like any other
            // stored value, e.g. 5 is stored as "5".
            string value = ToString<T>(valueDefault);
            return FromString<T>(Get(name, value));
        }
        /// <summary>
        /// Obtiene el valor en string de la propiedad expresada por el nombre
        /// </summary>
        /// <param name="name">nombre de la propiedad a ser buscada</param>
        /// <param name="valueDefault">valor por defecto a ser asignado en caso de no haberse encontrado el propiedad buscada por el nombre</param>
        /// <returns>Valor de la propiedad</returns>
        private string Get(string name, string valueDefault = null)
        {
            if (!_properties.ContainsKey(name))
            {
                // Reading a missing name stores it with the default, so the name appears in later
                // Serialize output. Get<T>(name) without a default stores null.
                _properties.Add(name, valueDefault);
            }

            return _properties[name];
        }

        /// <summary>
        /// Obtiene la propiedad que constituye una lista en base al nombre proporcionado
        /// </summary>
        /// <typeparam name="L">Tipo de elemento de propiedad</typeparam>
        /// <param name="name">Nombre de la propiedad</param>
        /// <returns>Devuelve una lista de la propiedad acorde al nombre buscado</returns>
        public List<L> GetList<L>(string name)
        {
            return DeserializeList<L>(Get(name));
        }

        /// <summary>
        /// Asigna valor a la propiedad acorde al nombre
        /// </summary>
        /// <typeparam name="T">Tipo para asignar la propiedad</typeparam>
        /// <param name="name">Valor a tomar en cuenta para la asignación</param>
        /// <param name="value">Valor a ser asignado</param>
        public void Set<T>(string name, T value)
        {
            SetString(name, ToString<T>(value));
        }
        /// <summary>
        /// Asigna la propiedad con valor de tipo string
        /// </summary>
        /// <param name="name">Nombre de la propiedad a ser asignada</param>
        /// <param name="value">Valor a ser asignado a la propiedad</param>
        private void SetString(string name, string value)
        {
            // Set replaces an existing value, unlike Initialize and Load.
            if (_properties.ContainsKey(name))
            {
                _properties[name] = value;
            }
            else
            {
                _properties.Add(name, value);
            }
        }
        /// <summary>
        /// Asigna valor a la propiedad acorde al nombre
        /// </summary>
        /// <typeparam name="L">Tipo para asignar la propiedad</typeparam>
        /// <param name="name">Valor a tomar en cuenta para la asignación</param>
        /// <param name="list">Lista que constiruye la propiedad a ser asignada</param>
        public void SetList<L>(string name, List<L> list)
        {
            // The list text is stored through the string path so it is not JSON-encoded a second
            // time.
            Set<string>(name, SerializeList<L>(list));
        }
        /// <summary>
        /// Crea un dictionary con todas las propiedades
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, string> CreateDictionary()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            // Returns a copy, so changes to the returned dictionary do not affect the collection.
            foreach (KeyValuePair<string, string> item in _properties)
            {
                dictionary.Add(item.Key, item.Value);
            }

            return dictionary;
        }
        /// <summary>
        /// Convierte la colección de propiedades a una cadena delimitada
        /// </summary>
        /// <returns>Devuelve la colección de propiedades en string</returns>
        public string Serialize()
        {
            return CreateValue(CreateDictionary());
        }
        /// <summary>
        /// Carga un dictionary en la colección de propiedades
        /// </summary>
        /// <param name="dictionary">dictionary a cargar</param>
        public void Load(Dictionary<string, string> dictionary)
        {
            foreach (KeyValuePair<string, string> item in dictionary)
            {
                // Like Initialize, this throws on a name already in the collection instead of
                // replacing it.
                _properties.Add(item.Key, item.Value);
            }            
        }

        #endregion

        #region métodos privados

        /// <summary>
        /// Método para realizar la conversion de un string a su contraparte en objeto
        /// </summary>
        /// <typeparam name="T">Tipo de dato del obejto</typeparam>
        /// <param name="value">Valor en string</param>
        /// <returns>Devuelve el string como objeto</returns>
        private T FromString<T>(string value)
        {
            // Strings are kept raw rather than as JSON, so Set<string> and Get<string> give back
            // the same text without quotes.
            if (typeof(T) == typeof(string))
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            else if (!string.IsNullOrEmpty(value))
            {
                return JsonSerializer.Deserialize<T>(value);
            }
            else
            {
                return default;
            }
        }
        /// <summary>
        /// Método que convierte un obijeto en su contraparte string
        /// </summary>
        /// <typeparam name="T">Tipo de objeto</typeparam>
        /// <param name="value">Valor del tipo</param>
        /// <returns>Devuelve valor del objeto en string</returns>
        public static string ToString<T>(T value)
        {
            if (typeof(T) == typeof(string))
            {
                return (string)Convert.ChangeType(value, typeof(string));
            }
            return JsonSerializer.Serialize<T>(value);
        }

        /// <summary>
        /// Deserializa un string en una lista
        /// </summary>
        /// <typeparam name="L">Tipo de elemento de la lista</typeparam>
        /// <param name="value">String a ser deserializado</param>
        /// <returns>Retorna la lista contenida en el string</returns>
        private List<L> DeserializeList<L>(string value)
        {
            List<L> list = new List<L>();
            // Null or empty text gives an empty list, so an empty list saved by SetList reads back
            // as empty.
            if (string.IsNullOrEmpty(value))
            {
                return list;
            }

            // Each piece is converted on its own by FromString, so every item must be complete
            // JSON for non-string types.
            foreach (string item in value.Split(new string[] { DELIMITER_LIST }, StringSplitOptions.None))
            {
                list.Add(FromString<L>(item));
            }

            return list;
        }

        #region Utilitarios
        /// <summary>
        /// Serializa una lista en un string
        /// </summary>
        /// <typeparam name="L">Tipo de lista a ser serializada</typeparam>
        /// <param name="list">Lista a ser serializada</param>
        /// <returns>REtorna un string la lista</returns>
        private string SerializeList<L>(List<L> list)
        {
            // The delimiter goes between items, empty ones too, e.g. the list [1, 2] becomes "1[(@)]2".
            return string.Join(DELIMITER_LIST, list.Select(item => ToString<L>(item)));
        }

        /// <summary>
        /// Crea un diccionario en base a la cadena de propiedades en string
        /// </summary>
        /// <param name="values">Datos con previo formato del desarrollador</param>
        /// <returns>Devuelve un diccionario con los datos de la cadena proporcionada</returns>
        private Dictionary<string, string> CreateDictionary(string values)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            string[] array = values.Split(new string[] { DELIMITER_VALUES }, StringSplitOptions.None);

            for (int i = 0; i < array.Length; i += 2)
            {
                // Pieces alternate key then value, e.g. "a[(@@)]1[(@@)]b[(@@)]2" gives a→"1" and
                // b→"2". An odd number of pieces makes array[i + 1] throw, and a repeated key
                // makes Add throw, so keys and values must not contain DELIMITER_VALUES.
                dictionary.Add(array[i], array[i + 1]);
            }

            return dictionary;
        }

        /// <summary>
        /// Crea un valor en string en base a un diccionario proporcionado
        /// </summary>
        /// <param name="dictionary">Diccionario a partir del cual se construira la cadena en string</param>
        /// <returns>Devuelve un valor en string con los datos contenidos en la colección del diccionario</returns>
        private string CreateValue(Dictionary<string, string> dictionary)
        {
            StringBuilder builder = new StringBuilder();

            foreach (KeyValuePair<string, string> item in dictionary)
            {
                // The result is key, value, key, value joined by DELIMITER_VALUES, e.g. {a:"1"}
                // becomes "a[(@@)]1". A null value adds nothing and reads back as an empty string.
                if (builder.Length > 0)
                {
                    builder.Append(DELIMITER_VALUES);
                }

                builder.Append(item.Key);
                builder.Append(DELIMITER_VALUES);
                builder.Append(item.Value);
            }

            return builder.ToString();
        }
        #endregion

        #endregion
    }
}
