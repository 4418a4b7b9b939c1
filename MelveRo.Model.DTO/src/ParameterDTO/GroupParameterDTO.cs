namespace MelveRo.Model.DTO.ParameterDTO
{
    /// <summary>
    /// A parameter value of a group.
    /// </summary>
    public class GroupParameterDTO
    {
        public GroupParameterType Type { get; set; }
        public string Value { get; set; }
    }
}
