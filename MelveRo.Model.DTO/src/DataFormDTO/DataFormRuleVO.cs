/*
 * Carries one data-form rule: its type, name, message and an expression with its expression type.
 * Clone builds a copy, and To and From map the rule one field at a time to and from the
 * Torvadex.Torvadex.VO.Forms.DataFormRuleVO of the same name. All three copy the same five fields,
 * so a field added to the class has to be added to each of them.
 */
using System;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class DataFormRuleVO
    {
        [DataMember]
        public DataFormRuleType Type { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DataFormRuleExpressionType ExpressionType { get; set; }

        [DataMember]
        public string Expression { get; set; }

        /// <summary>
        /// Strings are immutable, so copying the five members gives a copy that shares no mutable
        /// state with the original.
        /// </summary>
        public DataFormRuleVO Clone()
        {
            return new DataFormRuleVO
            {
                Type = Type,
                Name = Name,
                Message = Message,
                ExpressionType = ExpressionType,
                Expression = Expression
            };
        }

        /// <summary>
        /// Returns null for null input; otherwise it copies the five fields unchanged.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.DataFormRuleVO To(DataFormRuleVO dto)
        {
            if (dto is null)
            {
                return null;
            }
            var vo = new Torvadex.Torvadex.VO.Forms.DataFormRuleVO
            {
                Type = dto.Type,
                Name = dto.Name,
                Message = dto.Message,
                ExpressionType = dto.ExpressionType,
                Expression = dto.Expression
            };
            return vo;
        }

        /// <summary>
        /// Returns null for null input; otherwise it copies the five fields unchanged.
        /// </summary>
        public static DataFormRuleVO From(Torvadex.Torvadex.VO.Forms.DataFormRuleVO dto)
        {
            if (dto is null)
            {
                return null;
            }
            var vo = new DataFormRuleVO
            {
                Type = dto.Type,
                Name = dto.Name,
                Message = dto.Message,
                ExpressionType = dto.ExpressionType,
                Expression = dto.Expression
            };
            return vo;
        }
    }
}
