using System.Threading;

namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    /// <summary>
    /// Base of every request: who asks (Identity) and whether the request was cancelled.
    /// </summary>
    public class QueryDTO
    {
        public IdentityDTO Identity { get; set; }

        public CancellationToken CancellationToken { get; set; }

        /// <summary>
        /// A new request of another type in the same context: same identity and cancellation.
        /// </summary>
        public T To<T>() where T : QueryDTO, new()
        {
            return new T
            {
                Identity = this.Identity,
                CancellationToken = this.CancellationToken
            };
        }

        public bool IsCanceled()
        {
            return this.CancellationToken.IsCancellationRequested;
        }
    }
}
