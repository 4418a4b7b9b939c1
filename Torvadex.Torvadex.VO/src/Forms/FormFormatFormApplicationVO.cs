/*
 * Like the general application record but without the Scope and ScopeDimensionId fields; its only
 * scope data is a string-to-int map.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;

    public class FormFormatFormApplicationVO
    {
        public int Code { get; set; }

        public int GroupCode { get; set; }

        public FormFormatPlaceType Place { get; set; }

        public FormFormatLocationType Type { get; set; }

        public Dictionary<string, int> ScopeDimensions { get; set; }

        public FormFormatVO Format { get; set; }
    }
}
