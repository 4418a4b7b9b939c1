namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    /// <summary>
    /// A message for the user, with its severity and details.
    /// </summary>
    public class MessageDTO
    {
        public MessageType Type { get; set; }

        public string Text { get; set; }

        public string Details { get; set; }
    }
}
