/*
 * Collects the outcome of validating a data copy as independent error checks. Some checks are set
 * directly and some follow from whether a message string is present, and IsValid folds all of them
 * into one result.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioDataCopyValidateResultDTO
    {
        public bool ShowScenarioDimensionMemberRequired { get; set; }
        /// <summary>
        /// Highlight flags only mirror their Show flags, so setting the Show flag is enough to mark
        /// the field.
        /// </summary>
        public bool HighlightScenarioDimensionMemberRequired => ShowScenarioDimensionMemberRequired;

        public bool ShowDimensionsMemberRequired { get; set; }
        public bool HighlightDimensionsMemberRequired => ShowDimensionsMemberRequired;

        public bool ShowSourceDestinationRequired { get; set; }

        public string DimensionInDestinationMessageRequired { get; set; }
        /// <summary>
        /// A non-empty message both turns this check on and supplies its text. A null or empty
        /// string leaves the check off.
        /// </summary>
        public bool ShowDimensionInDestinationRequired => !string.IsNullOrEmpty(DimensionInDestinationMessageRequired);

        public string DimensionMembersCountInDestinationMessageRequired { get; set; }
        public bool ShowDimensionMembersCountInDestinationRequired => !string.IsNullOrEmpty(DimensionMembersCountInDestinationMessageRequired);

        public bool ShowTimeDimensionMembersCountInDestinationRequired { get; set; }

        public string TimeDimensionTypeWithClosedMonths { get; set; }
        public bool ShowTimeDimensionTypeWithClosedMonths => !string.IsNullOrEmpty(TimeDimensionTypeWithClosedMonths);

        /// <summary>
        /// True only when all seven Show checks are false. For example, setting only
        /// DimensionInDestinationMessageRequired to a non-empty text makes it false. Highlight
        /// flags are not consulted.
        /// </summary>
        public bool IsValid => (!ShowScenarioDimensionMemberRequired &&
                                !ShowDimensionsMemberRequired &&
                                !ShowSourceDestinationRequired &&
                                !ShowDimensionInDestinationRequired &&
                                !ShowDimensionMembersCountInDestinationRequired &&
                                !ShowTimeDimensionMembersCountInDestinationRequired &&
                                !ShowTimeDimensionTypeWithClosedMonths);
    }
}
