/*
 * Node in a tree of selectable page items, each with display text, a value, a selected flag and
 * child items. Both constructors start it unselected with an empty child list, so Items is not
 * null right after construction.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class FormFilterPageItemVO
    {
        public String Text { get; set; }

        public String Value { get; set; }

        public Boolean IsSelected { get; set; }

        public List<FormFilterPageItemVO> Items { get; set; }

        public FormFilterPageItemVO()
        {
            IsSelected = false;
            Items = new List<FormFilterPageItemVO>();
        }

        public FormFilterPageItemVO(String text, String value)
        {
            IsSelected = false;
            Items = new List<FormFilterPageItemVO>();
            Text = text;
            Value = value;
        }
    }
}
