using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Holds, for each dimension id, the member ids that mark where a copy reads or writes. A
    /// dimension id with no entry puts no restriction on the location.
    /// </summary>
    [Serializable]
    /// <summary>
    /// This class has the location to copy data
    /// </summary>
    public class DataCopyContextVO
    {
        Dictionary<string, List<string>> _context;
        /// <summary>
        /// Contains all locations where data copy will take place
        /// </summary>
        public Dictionary<string, List<string>> Context
        {
            get { return _context; }            
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public DataCopyContextVO()
        {
            _context = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Add a item on place
        /// </summary>
        /// <param name="dimensionId">dimension id</param>
        /// <param name="uniqueId">item id</param>
        public void Add(string dimensionId, string uniqueId)
        {
            // Ids are appended without a duplicate check, so adding the same id twice stores it
            // twice.
            if(_context.ContainsKey(dimensionId))
                _context[dimensionId].Add(uniqueId);

            else
            {
                List<string> items = new List<string>();
                items.Add(uniqueId);
                _context.Add(dimensionId, items);
            }           
        }

        /// <summary>
        /// Has a item on place
        /// </summary>
        /// <param name="dimensionId">dimension id</param>
        /// <param name="uniqueId">item id</param>
        public bool HasItem(string dimensionId, string uniqueId)
        {
            if(Contains(dimensionId)==false)
                return false;

            // Contains is checked first because Get throws on a dimension id that has no entry.
            return Get(dimensionId).Contains(uniqueId);   
        }
        
        /// <summary>
        /// Get a dimension id
        /// </summary>
        /// <param name="dimensionId">Dimesion id</param>
        public List<string> Get(string dimensionId)
        {
            // Throws KeyNotFoundException when the dimension id has no entry. Call Contains first.
            return _context[dimensionId];
        }

        /// <summary>
        /// If Context contains a dimension
        /// </summary>
        /// <param name="dimensionId">dimension id</param>
        public bool Contains(string dimensionId)
        {
            return _context.ContainsKey(dimensionId);
        }

        /// <summary>
        /// Insert all values of context passed by parameter to declared context
        /// </summary>
        /// <param name="context">Context</param>
        public void Insert(DataCopyContextVO context)
        {
            // Merges the ids of another context into this one, keeping duplicates. Passing this
            // same instance throws, because Add would change the list being enumerated.
            foreach(KeyValuePair<string, List<string>> _value in context.Context)
            {
                foreach(string value in _value.Value)
                {
                    this.Add(_value.Key, value);
                }
            }
        }
    }
}
