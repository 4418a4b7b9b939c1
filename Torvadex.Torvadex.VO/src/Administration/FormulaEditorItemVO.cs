/*
 * Holds one formula-editor item: an id, a tooltip, an untyped Key and Value, three display colors,
 * selection and deletion flags, and an item type.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaEditorItemVO
    {
        public string UniqueID { get; set; }
        public string ToolTip { get; set; }
        public Object Key { get; set; }
        public Object Value { get; set; }
        public bool IsDeleted { get; set; }
        public System.Drawing.Color TextColor { get; set; }
        public System.Drawing.Color BackgroundColor { get; set; }
        public System.Drawing.Color SelectionColor { get; set; }
        public Boolean IsSelected { get; set; }
        public FormulaSpecialEditorItemType ItemType { get; set; }

        /// <summary>
        /// Both flags start false, which is the same as their default values.
        /// </summary>
        public FormulaEditorItemVO()
        {
            IsSelected = false;
            IsDeleted = false;
        }
    }
}
