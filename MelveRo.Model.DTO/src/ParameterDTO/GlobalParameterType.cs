namespace MelveRo.Model.DTO.ParameterDTO
{
    /// <summary>
    /// The global parameters that hold an image.
    /// </summary>
    public enum GlobalParameterType
    {
    }
}
