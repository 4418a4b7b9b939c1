/*
 * Holds a filter condition on a fact column: the parameter's own code, the code of the load
 * parameter it references, a comparator and the value compared against. Fact columns carry lists
 * of these, and the fact column collection finds a column by matching ParameterCode. Two static
 * helpers turn a comparator into text: one gives a localized label read from the Message
 * resources, the other an operator symbol.
 */
using System;
using System.Runtime.Serialization;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// <i>Value Object</i> de parâmetro.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadFactParameterVO
    {       
        #region Properties
        /// <summary>
        /// Código do parâmetro.
        /// </summary>
        [DataMember]
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Código do parâmetro de carga de dados referenciado.
        /// </summary>
        [DataMember]
        public int ParameterCode
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo do operador.
        /// </summary>
        [DataMember]
        public DataLoadFactComparatorType Comparator
        {
            get;
            set;
        }
        
        /// <summary>
        /// Valor que o parâmetro recebe.
        /// </summary>
        [DataMember]
        public string Value
        {
            get;
            set;
        }
        #endregion
        #region Constructor
        public DataLoadFactParameterVO()
        {
            // A new parameter compares by equality until another comparator is assigned.
            Comparator = DataLoadFactComparatorType.Equal;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Each of the five comparators maps to a fixed resource key whose text Message.getText
        /// returns; a value without a case gives an empty string.
        /// </summary>
        public static string DataLoadFactComparatorTypeToString(DataLoadFactComparatorType type)
        {
            switch (type)
            {
                case DataLoadFactComparatorType.Equal:
                     return Message.getText("Operator_Equal"); 
                case DataLoadFactComparatorType.GreaterThan:
                     return Message.getText("Operator_Greater");                   
                case DataLoadFactComparatorType.GreaterOrEqualThan:
                     return Message.getText("Operator_GreaterOrEqual");
                case DataLoadFactComparatorType.LowerThan:
                     return Message.getText("Operator_Less");
                case DataLoadFactComparatorType.LowerOrEqualThan:
                     return Message.getText("Operator_LessOrEqual");  
            }

            return String.Empty;
        }

        /// <summary>
        /// Gives the operator symbol for the same five comparators, for example LowerOrEqualThan
        /// gives "&lt;="; any other value returns an empty string.
        /// </summary>
        public static string DataLoadFactComparatorTypeToComparatorString(DataLoadFactComparatorType type)
        {
            switch (type)
            {
                case DataLoadFactComparatorType.Equal:
                    return "=";
                case DataLoadFactComparatorType.GreaterThan:
                    return ">";
                case DataLoadFactComparatorType.GreaterOrEqualThan:
                    return ">=";
                case DataLoadFactComparatorType.LowerThan:
                    return "<";
                case DataLoadFactComparatorType.LowerOrEqualThan:
                    return "<=";
            }

            return String.Empty;
        }
        #endregion
    }
}
