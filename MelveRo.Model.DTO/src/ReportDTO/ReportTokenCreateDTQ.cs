/*
 * Carries a dataset id and a name for creating a report token, each held in a private backing
 * field behind a plain property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportTokenCreateDTQ : QueryDTO
    {
        #region Private Members
        private string _datasetId;
        private string _name;
        #endregion

        #region Public Properties
        public string DatasetId
        {
            get => _datasetId;
            set => _datasetId = value;
        }
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        #endregion
    }
}
