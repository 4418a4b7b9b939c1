/*
 * A node in a tree of items, each with display text, a value, a selection flag and child items.
 * Both constructors leave the node unselected with an empty child list, so Items can be appended
 * to immediately.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Forms
{    
    public class FormFilterPageItemVO
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public bool IsSelected { get; set; }
        public List<FormFilterPageItemVO> Items { get; set; }

        public FormFilterPageItemVO()
        {
            this.IsSelected = false;
            this.Items = new List<FormFilterPageItemVO>();
        }

        public FormFilterPageItemVO(string text, string value)
        {
            this.IsSelected = false;
            this.Items = new List<FormFilterPageItemVO>();
            this.Text = text;
            this.Value = value;
        }
    }
}
