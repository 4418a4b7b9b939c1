/*
 * Groups FormFormatDimensionVO entries into three batches, Save, Delete and Update.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;

    public class FormFormatDimensionSaveVO
    {
        public List<FormFormatDimensionVO> Save { get; set; }

        public List<FormFormatDimensionVO> Delete { get; set; }

        public List<FormFormatDimensionVO> Update { get; set; }

        /// <summary>
        /// Starts each batch as an empty list, so callers can add entries without null checks.
        /// </summary>
        public FormFormatDimensionSaveVO()
        {
            Save = new List<FormFormatDimensionVO>();
            Delete = new List<FormFormatDimensionVO>();
            Update = new List<FormFormatDimensionVO>();
        }
    }
}
