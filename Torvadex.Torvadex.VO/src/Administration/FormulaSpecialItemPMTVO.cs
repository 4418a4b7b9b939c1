/*
 * Builds the text of a PMT call from four operand sub-blocks, a sign flag and a type number. Each
 * operand is kept in its own field and also among this block's items. Each setter removes the
 * operand it replaces before adding the new one. Clone and both text methods read Rate, NPer and
 * PV directly, so these three must be set before either is used. FV is optional and switches the
 * output between the three-argument and five-argument forms.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemPMTVO : FormulaSpecialBlockVO
    {
        /// <summary>
        /// Rate, NPer, PV and FV follow the same pattern: the field gives named access, and the
        /// setter also registers the same object in the inherited item list.
        /// </summary>
        private FormulaSpecialBlockVO _rate;
        public FormulaSpecialBlockVO Rate
        {
            get { return _rate; }
            set 
            {
                // Skipped on first assignment, when there is nothing yet to take out of the items.
                if (_rate != null)
                {
                    this.Remove(_rate);
                }

                _rate = value;

                this.Add(value);
            }
        }

        private FormulaSpecialBlockVO _nper;
        public FormulaSpecialBlockVO NPer
        {
            get { return _nper; }
            set 
            {
                if (_nper != null)
                {
                    this.Remove(_nper);
                }

                _nper = value;

                this.Add(value); 
            }
        }

        private FormulaSpecialBlockVO _pv;
        public FormulaSpecialBlockVO PV
        {
            get { return _pv; }
            set 
            {
                if (_pv != null)
                {
                    this.Remove(_pv);
                }

                _pv = value;

                this.Add(value);
            }
        }

        /// <summary>
        /// When true, both text methods put a minus sign directly in front of the PV text.
        /// </summary>
        public bool IsPVNegative{ get; set; }
            
        private FormulaSpecialBlockVO _fv;
        public FormulaSpecialBlockVO FV
        {
            get { return _fv; }
            set 
            {
                if (_fv != null)
                {
                    this.Remove(_fv);
                }

                _fv = value;

                this.Add(value);
            }
        }

        /// <summary>
        /// Written out only when FV is set, because the short form has no slot for it.
        /// </summary>
        public int Type { get; set; }

        public FormulaSpecialItemPMTVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// FV is cloned only when present, since the short form leaves it null. The copied Rate,
        /// NPer and PV each go through their setters and so join the clone's items.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemPMTVO clone = new FormulaSpecialItemPMTVO(parent);

            clone.Rate = (FormulaSpecialBlockVO)this.Rate.Clone(parent);

            clone.NPer = (FormulaSpecialBlockVO)this.NPer.Clone(parent);

            clone.PV = (FormulaSpecialBlockVO)this.PV.Clone(parent);

            clone.IsPVNegative  = this.IsPVNegative;

            if (this.FV != null)
            {
                clone.FV = (FormulaSpecialBlockVO)this.FV.Clone(parent);
            }

            clone.Type = this.Type;

            return clone;
        }

        /// <summary>
        /// Example: Rate "0.01", NPer "12", PV "1000", IsPVNegative true and no FV give
        /// "PMT(0.01,12,-1000)". Adding FV "0" with Type 1 gives "PMT(0.01,12,-1000,0,1)".
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            if (this.FV == null)
            {
                sb.AppendFormat("PMT({0},{1},{2}{3})", this.Rate.GetFormulaText(cube), this.NPer.GetFormulaText(cube), (this.IsPVNegative ? "-" : string.Empty), this.PV.GetFormulaText(cube));
            }
            else
            {
                sb.AppendFormat("PMT({0},{1},{2}{3},{4},{5})", this.Rate.GetFormulaText(cube), this.NPer.GetFormulaText(cube), (this.IsPVNegative ? "-" : string.Empty), this.PV.GetFormulaText(cube), this.FV.GetFormulaText(cube), this.Type);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as GetFormulaText, but each operand is rendered with its own
        /// GetTextHighLevel.
        /// </summary>
        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            if (this.FV == null)
            {
                sb.AppendFormat("PMT({0},{1},{2}{3})", this.Rate.GetTextHighLevel(cube), this.NPer.GetTextHighLevel(cube), (this.IsPVNegative ? "-" : string.Empty), this.PV.GetTextHighLevel(cube));
            }
            else
            {
                sb.AppendFormat("PMT({0},{1},{2}{3},{4},{5})", this.Rate.GetTextHighLevel(cube), this.NPer.GetTextHighLevel(cube), (this.IsPVNegative ? "-" : string.Empty), this.PV.GetTextHighLevel(cube), this.FV.GetTextHighLevel(cube), this.Type);
            }

            return sb.ToString();
        }
    }
}
