namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Data Transfer Object of <see cref="DataLinkSmallDTO"/>
    /// </summary>
    public class DataLinkSmallDTO
    {
        /// <summary>
        /// Gets or sets <see cref="DataLinkSmallDTO.Name"/>
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="DataLinkSmallDTO.ReferenceCode"/>
        /// </summary>
        public long ReferenceCode { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="DataLinkSmallDTO.TargetApplication"/>
        /// </summary>
        public long TargetApplication { get; set; }

        /// <summary>
        /// Gets or sets a value informing if the link should be executed or not.
        /// </summary>
        public bool ShouldExecute { get; set; }
    }
}
