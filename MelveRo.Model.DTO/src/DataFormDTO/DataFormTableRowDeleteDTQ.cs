/*
 * Query object naming a data form by ID and a table row by code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableRowDeleteDTQ : QueryDTO
    {
        private string _dataFormID;
        private long? _dataFormTableRowCode;

        public string DataFormID
        {
            get { return _dataFormID; }
            set { _dataFormID = value; }
        }

        /// <summary>
        /// The row code is nullable, so an unset row reads null rather than 0.
        /// </summary>
        public long? DataFormTableRowCode
        {
            get { return _dataFormTableRowCode; }
            set { _dataFormTableRowCode = value; }
        }
    }
}
