/*
 * Display settings for one section of a number mask: color, percentage, decimal count (null when
 * unset), prefix, suffix, absolute value and thousand separator.
 */
using System;

namespace Torvadex.Torvadex.VO.Forms
{
    public class MultiFormSourceFormatMaskSectionVO
    {
        public String Color { get; set; }
        public Boolean Percentage { get; set; }
        public Int32? Decimals { get; set; }
        public String Prefix { get; set; }
        public String Suffix { get; set; }
        public Boolean Absolute { get; set; }
        public Boolean ThousandSeparator { get; set; }
    }
}
