namespace MelveRo.Model.DTO.ParameterDTO
{
    /// <summary>
    /// A parameter value of a user.
    /// </summary>
    public class UserParameterDTO
    {
        public UserParameterType Type { get; set; }
        public string Value { get; set; }
    }
}
