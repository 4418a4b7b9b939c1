/*
 * Carries one format application: its code and group code, a place, a location type, an optional
 * scope with a scope dimension id and a string-to-int map, and the FormFormatVO to apply.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using VO;

    public class FormFormatApplicationVO 
    {
        public int Code { get; set; }

        public int GroupCode { get; set; }

        public FormFormatPlaceType Place { get; set; }

        public FormFormatLocationType Type { get; set; }

        public int? Scope { get; set; }

        public string ScopeDimensionId { get; set; }

        public Dictionary<string, int> ScopeDimensions { get; set; }

        public FormFormatVO Format { get; set; }
    }
}
