/*
 * Holds a raw parameter string and writes it into formulas as a set in braces, leaving it
 * unchanged if it is already wrapped.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemParameterVO : FormulaSpecialItemVO
    {
        private string _parameter;

        public string Parameter
        {
            get { return _parameter; }
        }

        /// <summary>
        /// Strips at most one leading and one trailing double quote. Example: "abc" in quotes gives
        /// abc, and a lone quote character gives an empty string.
        /// </summary>
        public string ParameterClean
        {
            get
            {
                var text = Parameter;
                if (text.StartsWith("\"")) text = text.Substring(1);
                if (text.EndsWith("\"")) text = text.Substring(0, text.Length - 1);
                return text;
            }
        }

        public FormulaSpecialItemParameterVO(FormulaSpecialBlockVO parent, string parameter)
            : base(parent)
        {
            _parameter = parameter;
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemParameterVO(parent, Parameter);
        }

        /// <summary>
        /// Example: x gives {x}, while {x} stays {x}. Text with only one of the two braces gets
        /// wrapped again.
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            if (Parameter.StartsWith("{") && Parameter.EndsWith("}"))
            {
                return Parameter;
            }
            return "{" + Parameter + "}";
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetFormulaText(cube);
        }
    }
}
