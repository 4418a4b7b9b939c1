namespace MelveRo.Model.DTO.DataLoadDTO
{
    public enum DataLoadProcessExecutionItemState
    {
        Created = 0,
        Running = 1,
        Finished = 2
    }
}
