using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Classe para transportar as informações das regras
    /// </summary>
    public class DataFormRuleVO
    {
        /// <summary>
        /// Tipo da Regra
        /// </summary>
        [DataMember]
        public DataFormRuleType Type { get; set; }

        /// <summary>
        /// Nome da Regra
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Mensagem da Regra
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Tipo de Expressão da Regra
        /// </summary>
        [DataMember]
        public DataFormRuleExpressionType ExpressionType { get; set; }

        /// <summary>
        /// Expressão da Regra
        /// </summary>
        [DataMember]
        public string Expression { get; set; }

        /// <summary>
        /// Every field is a string or an enum, so this memberwise copy is fully independent of the
        /// source.
        /// </summary>
        public DataFormRuleVO Clone()
        {
            return new DataFormRuleVO()
            {
                Type = this.Type,
                Name = this.Name,
                Message = this.Message,
                ExpressionType = this.ExpressionType,
                Expression = this.Expression
            };
        }
    }
}
