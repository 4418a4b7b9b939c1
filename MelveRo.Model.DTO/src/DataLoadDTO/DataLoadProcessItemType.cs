/*
 * Process item kinds; None is zero, so unset values read None.
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public enum DataLoadProcessItemType
    {
        None = 0,
        Source = 1,
        Transformation = 2,
        Destination = 3,
        Join = 4
    }
}
