namespace MelveRo.Model.DTO.SecurityDTO.Feature
{
    /// <summary>
    /// Features granted outside any application, with their FeatureType codes.
    /// </summary>
    public enum GlobalFeatureType
    {
        Admin_Setup = 1,
        Admin_Security = 3,
        Admin_Users = 20,
        Admin_ManageEnvironments = 89
    }
}
