namespace MelveRo.Model.DTO.LoadParameterDTO
{
    /// <summary>
    /// Same values as Torvadex.Torvadex.VO's ParameterSubTypeVO; stored as text "Member", "MemberID", "Attribute".
    /// </summary>
    public enum LoadParameterSubType
    {
        Member = 0,
        MemberId = 1,
        Attribute = 2
    }
}
