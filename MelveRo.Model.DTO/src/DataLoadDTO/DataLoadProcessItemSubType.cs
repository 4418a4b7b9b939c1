/*
 * Item subtypes: None, the zero default, or TransformationGroupBy (1).
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public enum DataLoadProcessItemSubType
    {
        None = 0,
        TransformationGroupBy = 1
    }
}
