/*
 * Describes one form's layout and options: display and editing flags, dimension relationships, the
 * filters for rows, columns, pages and restrictions, rollout and time period settings, a format
 * and calculated members. Most collections and nested objects are created empty so a new instance
 * can be filled in without null checks.
 */
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormVO
    {
        public int Code { get; set; }

        public bool ShowDataMembers { get; set; }

        public bool AllowDuplicatedMembers { get; set; }

        public bool EnableTimeCopy { get; set; }

        public bool ShowFilterYearInPage { get; set; }

        public bool ShowRolloutMonth { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Unlike the other lists this one has no initializer and is null until assigned.
        /// </summary>
        public List<FormDimensionRelationshipVO> FormDimensionRelationship { get; set; }

        public List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO> Rows { get; set; } = new List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO>();

        public List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO> Columns { get; set; } = new List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO>();

        public List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO> Pages { get; set; } = new List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO>();

        public List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO> Restrictions { get; set; } = new List<MelveRo.Model.DTO.DataFormDTO.FormFilterVO>();

        /// <summary>
        /// Defaults to 12; nothing here bounds it, so zero or negative values pass through.
        /// </summary>
        public int QuantityMonthsToRollout { get; set; } = 12;

        public List<TimePeriodType> TimePeriods { get; set; } = new List<TimePeriodType>();

        /// <summary>
        /// Format and MembersCalculated are created eagerly, so they are only null if a caller
        /// assigns null.
        /// </summary>
        public MultiFormSourceFormatVO Format { get; set; } = new MultiFormSourceFormatVO();

        public MemberCalculatedCollectionVO MembersCalculated { get; set; } = new MemberCalculatedCollectionVO();

    }
}
