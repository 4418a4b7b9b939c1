/*
 * Holds up to four mask sections and picks one per cell. Text and list cells use the text section,
 * and value cells use the positive, negative or zero section by the sign of the value. The
 * negative, zero and text properties fall back to the positive section when unset, while the
 * GetSection methods return the raw fields.
 */
using System;

namespace Torvadex.Torvadex.VO.Forms
{
    public class MultiFormSourceFormatMaskVO
    {
        private MultiFormSourceFormatMaskSectionVO _sectionPositive;
        private MultiFormSourceFormatMaskSectionVO _sectionNegative;
        private MultiFormSourceFormatMaskSectionVO _sectionZero;
        private MultiFormSourceFormatMaskSectionVO _sectionText;

        public MultiFormSourceFormatMaskSectionVO SectionPositive
        {
            get
            {
                return _sectionPositive;
            }
            set
            {
                _sectionPositive = value;
            }
        }

        public MultiFormSourceFormatMaskSectionVO SectionNegative
        {
            get
            {
                return _sectionNegative ?? _sectionPositive;
            }
            set
            {
                _sectionNegative = value;
            }
        }

        public MultiFormSourceFormatMaskSectionVO SectionZero
        {
            get
            {
                return _sectionZero ?? _sectionPositive;
            }
            set
            {
                _sectionZero = value;
            }
        }

        public MultiFormSourceFormatMaskSectionVO SectionText
        {
            get
            {
                return _sectionText ?? _sectionPositive;
            }
            set
            {
                _sectionText = value;
            }
        }

        /// <summary>
        /// True only when a negative section was set explicitly, whatever the fallback in
        /// SectionNegative returns.
        /// </summary>
        public Boolean Absolute { get { return _sectionNegative != null; } }

        public MultiFormSourceFormatMaskSectionVO GetSection(FormTableCellVO cell)
        {
            if (cell.CellType == FormTableCellType.Text || cell.CellType == FormTableCellType.List)
            {
                return SectionText;
            }
            if (cell.CellType == FormTableCellType.Value)
            {
                // A value cell with no value is treated as zero.
                if (!cell.Value.HasValue || cell.Value == 0)
                {
                    return SectionZero;
                }
                if (cell.Value > 0)
                {
                    return SectionPositive;
                }
                else
                {
                    return SectionNegative;
                }
            }
            // Any other cell type gives null.
            return null;
        }

        public MultiFormSourceFormatMaskSectionVO GetSectionPositive()
        {
            return _sectionPositive;
        }

        /// <summary>
        /// Unlike the properties, these return null for an unset section instead of the positive
        /// one.
        /// </summary>
        public MultiFormSourceFormatMaskSectionVO GetSectionNegative()
        {
            return _sectionNegative;
        }

        public MultiFormSourceFormatMaskSectionVO GetSectionZero()
        {
            return _sectionZero;
        }
    }
}
