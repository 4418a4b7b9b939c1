namespace MelveRo.Model.DTO.SecurityDTO.Feature
{
    /// <summary>
    /// Features granted outside any application.
    /// </summary>
    public enum GlobalFeatureType
    {
    }
}
