/*
 * A single execution item state, Created, which is zero and the default.
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public enum DataLoadProcessExecutionItemState
    {
        Created = 0
    }
}
