/*
 * Recursive filter node holding a column type, a filter type, a logical operator, a value and a
 * sub-value. Each node also has a child list of further filter nodes, so filters can nest into a
 * tree of any depth.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectFilterDTO
    {
        #region Campos
        private ObjectFilterColumnType _columnType;
        private ObjectFilterType _type;
        /// <summary>
        /// The operator is stored on each node, but this class applies no combining logic itself.
        /// </summary>
        private ObjectFilterLogicalOperatorType _logicalOperatorType;
        private string _value;
        private string _subValue;
        /// <summary>
        /// Holds the child filters; the constructor makes this an empty list, so a leaf node has
        /// zero children rather than null.
        /// </summary>
        private List<ObjectFilterDTO> _filters;
        #endregion

        #region Propriedades Públicas

        public ObjectFilterColumnType ColumnType
        {
            get { return this._columnType; }
            set { this._columnType = value; }
        }
        
        public ObjectFilterType Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public ObjectFilterLogicalOperatorType LogicalOperatorType
        {
            get { return this._logicalOperatorType; }
            set { this._logicalOperatorType = value; }
        }

        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        public string SubValue
        {
            get { return this._subValue; }
            set { this._subValue = value; }
        }

        public List<ObjectFilterDTO> Filters
        {
            get { return this._filters; }
            set { this._filters = value; }
        }

        #endregion

        #region Construtores
        /// <summary>
        /// Creates the child list up front so callers can add sub-filters directly, but nothing
        /// stops Filters from being set to null afterward.
        /// </summary>
        public ObjectFilterDTO()
        {
            _filters = new List<ObjectFilterDTO>();
        }

        #endregion
    }
}
