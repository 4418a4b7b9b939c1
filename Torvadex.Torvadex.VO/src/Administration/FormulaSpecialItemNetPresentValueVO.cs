/*
 * Represents an NPV call as a block whose three arguments, period, rate and value, are themselves
 * blocks. Each setter detaches the previous argument with Remove before storing the new one and
 * passing it to Add, so the block's children follow the three properties. Both text methods write
 * the arguments in that fixed order inside NPV(...).
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemNetPresentValueVO : FormulaSpecialBlockVO
    {
        private FormulaSpecialBlockVO _period;
        private FormulaSpecialBlockVO _rate;
        private FormulaSpecialBlockVO _value;

        public FormulaSpecialBlockVO Period
        {
            get { return _period; }
            set { if (_period != null) Remove(_period); _period = value; Add(value); }
        }

        public FormulaSpecialBlockVO Rate
        {
            get { return _rate; }
            set { if (_rate != null) Remove(_rate); _rate = value; Add(value); }
        }

        public FormulaSpecialBlockVO Value
        {
            get { return _value; }
            set { if (_value != null) Remove(_value); _value = value; Add(value); }
        }

        public FormulaSpecialItemNetPresentValueVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            // Each argument is cloned with the parent passed in here and then assigned through the
            // setters, which add it as a child of the new item.
            return new FormulaSpecialItemNetPresentValueVO(parent) {Period = (FormulaSpecialBlockVO)Period.Clone(parent), Rate = (FormulaSpecialBlockVO)Rate.Clone(parent), Value = (FormulaSpecialBlockVO)Value.Clone(parent)};
        }

        public override string GetFormulaText(CubeVO cube)
        {
            var sb = new System.Text.StringBuilder();
            // Example: argument texts A, B and C give NPV(A,B,C), with no spaces added between
            // them.
            sb.AppendFormat("NPV({0},{1},{2})", Period.GetFormulaText(cube), Rate.GetFormulaText(cube), Value.GetFormulaText(cube));
            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendFormat("NPV({0},{1},{2})", Period.GetTextHighLevel(cube), Rate.GetTextHighLevel(cube), Value.GetTextHighLevel(cube));
            return sb.ToString();
        }
    }
}
