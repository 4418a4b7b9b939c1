using MelveRo.Infrastructure.DTO;
using Newtonsoft.Json;

using System;

using MelveRo.Model.DTO.SecurityDTO.Feature;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    /// <summary>
    /// {WorksheetColumnModeToCellBreakDown} is enumeration
    /// </summary>
    public enum WorkSheetColumnModeToCellBreakDown
    {
        /// <summary>
        /// Operator is zero and therefore the default mode.
        /// </summary>
        Operator = 0,
        Value = 1,
        Description = 2
    }

    /// <summary>
    /// {WorksheetFormatLocationType} is enumeration
    /// </summary>
    public enum WorksheetFormatLocationType
    {
        /// <summary>
        /// Starts at 1, so a zero or unset location is not a named location.
        /// </summary>
        All = 1,
        Row = 2,
        Column = 3,
        Dimension = 4
    }

    /// <summary>
    /// {WorksheetFormatPlaceType} is enumeration
    /// </summary>
    public enum WorksheetFormatPlaceType
    {
        /// <summary>
        /// Starts at 1, so zero is not a named place.
        /// </summary>
        All = 1,
        Header = 2,
        Value = 3
    }


    /// <summary>
    /// {WorksheetFormatBorderType} is enumeration
    /// </summary>
    public enum WorksheetFormatBorderType
    {
        /// <summary>
        /// Later members count up implicitly from None, giving Top 1 and Right 4.
        /// </summary>
        None = 0,
        Top,
        Bottom,
        Left,
        Right
    }

    /// <summary>
    /// {WorksheetFormatBorderStyleType} is enumeration
    /// </summary>
    public enum WorksheetFormatBorderStyleType
    {
        /// <summary>
        /// Unlike the border type, None is 1 here, so Solid is 2 through Double 4 and zero is not a
        /// named style.
        /// </summary>
        None = 1,
        Solid,
        Thick,
        Double
    }


    public enum WorksheetFormatEffectType
    {
        None = 0,
        Underline,
        Overline,
        Subscript,
        Superscript,
        Strikethrough
    }

    /// <summary>
    /// {WorksheetFilterComparatorType} is enumeration
    /// </summary>
    public enum WorksheetFilterComparatorType
    {
        /// <summary>
        /// Only Equal is numbered, so the later comparators get consecutive values: NotEqual 5,
        /// GreaterThanOrEqual 11.
        /// </summary>
        Equal = 0,

        Contains,

        NotContains,

        StartWith,

        NotStartWith,

        NotEqual,

        /// <summary>
        /// Blank and NotBlank test for an empty cell, so a filter using them needs no comparison
        /// value.
        /// </summary>
        Blank,

        NotBlank,

        LessThan,

        LessThanOrEqual,

        GreaterThan,

        GreaterThanOrEqual
    }

    /// <summary>
    /// {WorksheetFilterOperatorType} is enumeration
    /// </summary>
    public enum WorksheetFilterOperatorType
    {
        /// <summary>
        /// And is zero, so an unset operator combines conditions with And.
        /// </summary>
        And = 0,

        Or = 1
    }

    /// <summary>
    /// This enumerator represents a WorksheetChangeType that supports any worksheet content change
    /// </summary>
    public enum WorksheetChangeType
    {
        /// <summary>
        /// The numbers are explicit so each change kind keeps its value when stored or sent.
        /// </summary>
        Code = 0,
        AddValue = 1,
        Remove = 2,
        UpdateValue = 3,
        UpdateLabel = 4,
        AddLabel = 5,
        AddSource = 6,
        AddRow = 7,
        UpdateRow = 8,
        UpdateFormatting = 9,
        UpdateModel = 10
    }
}
