namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Wraps an explorer query, so what is set through the builder is set on that query.
    /// </summary>
    public class ObjectDTQBuilder
    {
        public ObjectDTQBuilder(ObjectDTQ query)
        {
            Query = query;
        }

        public ObjectDTQ Query { get; }
    }
}
