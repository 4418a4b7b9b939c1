using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    ///<summary>
    /// Query for obtaining the default dimension link between source and destination application.
    /// </summary>
    public class DataLinkGetDefaultDimensionLinkDTQ : QueryDTO
    {
        #region ======================== Properties ========================

        /// <summary>
        /// Gets or sets the source application.
        /// </summary>
        public long SourceApplication { get; set; }

        /// <summary>
        /// Gets or sets the destination application.
        /// </summary>
        public long DestinationApplication { get; set; }
        #endregion
    }
}
