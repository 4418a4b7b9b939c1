/*
 * Renders a Selector call from a numeric selector type, an item sub-block, optional parent and lag
 * numbers and an optional dimension member. Item and Dimension are held in fields and, through
 * their setters, among this block's items. Clone and both text methods dereference Item, so it
 * must be set before either is used.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemSelectorVO : FormulaSpecialBlockVO
    {
        public FormulaSpecialItemSelectorType Type { get; set; }

        private FormulaSpecialBlockVO _item;
        public FormulaSpecialBlockVO Item
        {
            get { return _item; }
            set
            {
                // Takes the replaced item out of the items, so it does not remain among them next
                // to the new one.
                if (_item != null)
                {
                    this.Remove(_item);
                }

                _item = value;

                this.Add(value);
            }
        }

        /// <summary>
        /// Null and 0 are written out the same way, since the text methods use GetValueOrDefault.
        /// </summary>
        public int? ItemParent { get; set; }

        /// <summary>
        /// Same as ItemParent: a null lag prints as 0.
        /// </summary>
        public int? ItemLag { get; set; }

        private FormulaSpecialItemMemberVO _dimension;
        public FormulaSpecialItemMemberVO Dimension
        {
            get { return _dimension; }
            set
            {
                if (_dimension != null)
                {
                    this.Remove(_dimension);
                }

                _dimension = value;

                this.Add(value);
            }
        }

        public FormulaSpecialItemSelectorVO(FormulaSpecialBlockVO parent) : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            // Type, ItemParent and ItemLag are values and are copied directly; Item and Dimension
            // are cloned.
            FormulaSpecialItemSelectorVO clone = new FormulaSpecialItemSelectorVO(parent);

            clone.Type = this.Type;

            clone.Item = (FormulaSpecialBlockVO)this.Item.Clone(parent);

            clone.ItemParent = this.ItemParent;

            clone.ItemLag = this.ItemLag;

            // Left null on the clone when absent, so no item is added for it.
            if (this.Dimension != null)
                clone.Dimension = (FormulaSpecialItemMemberVO)this.Dimension.Clone(parent);

            return clone;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Example: Type 1, item text "x", ItemParent null and ItemLag 2 give
            // "Selector(1,(x),0,2)". A dimension "d" adds ",d" as a fifth argument.
            if (this.Dimension == null)
            {
                sb.AppendFormat("Selector({0},({1}),{2},{3})", (int)this.Type, this.Item.GetFormulaText(cube), this.ItemParent.GetValueOrDefault(), this.ItemLag.GetValueOrDefault());
            }
            else
            {
                sb.AppendFormat("Selector({0},({1}),{2},{3},{4})", (int)this.Type, this.Item.GetFormulaText(cube), this.ItemParent.GetValueOrDefault(), this.ItemLag.GetValueOrDefault(), this.Dimension.GetFormulaText(cube));
            }

            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Same layout as GetFormulaText, with GetTextHighLevel for the item and the dimension.
            if (this.Dimension == null)
            {
                sb.AppendFormat("Selector({0},({1}),{2},{3})", (int)this.Type, this.Item.GetTextHighLevel(cube), this.ItemParent.GetValueOrDefault(), this.ItemLag.GetValueOrDefault());
            }
            else
            {
                sb.AppendFormat("Selector({0},({1}),{2},{3},{4})", (int)this.Type, this.Item.GetTextHighLevel(cube), this.ItemParent.GetValueOrDefault(), this.ItemLag.GetValueOrDefault(), this.Dimension.GetTextHighLevel(cube));
            }

            return sb.ToString();
        }
    }
}
