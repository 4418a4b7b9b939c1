namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    /// <summary>
    /// The result of an operation; a plain value converts to an answer holding it.
    /// </summary>
    public class AnswerDTO<T>
    {
        public T Value { get; set; }

        public static implicit operator AnswerDTO<T>(T value)
        {
            return new AnswerDTO<T> { Value = value };
        }
    }
}
