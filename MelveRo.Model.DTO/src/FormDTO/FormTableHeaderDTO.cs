/*
 * Holds one form table header: name, title, the member and attribute VOs it shows, an attribute id
 * and an optional integer Parent.
 */
using Torvadex.Torvadex.VO.Forms;
using System;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableHeaderDTO
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public FormTableDimensionMemberVO Member { get; set; }
        public FormTableDimensionMemberVO Attribute { get; set; }
        public int? Parent { get; set; }
        public string AttributeId { get; set; }
    }
}
