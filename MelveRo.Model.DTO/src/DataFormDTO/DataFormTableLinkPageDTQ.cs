/*
 * Query object naming a data form code, a column name and a row code. All three are backed by
 * plain fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableLinkPageDTQ : QueryDTO
    {
        private string _dataFormCode;
        private string _columnName;
        private long _rowCode;

        public string DataFormCode
        {
            get { return _dataFormCode; }
            set { _dataFormCode = value; }
        }

        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        /// <summary>
        /// The row code is a non-nullable long, so it reads 0 when a caller never sets it.
        /// </summary>
        public long RowCode
        {
            get { return _rowCode; }
            set { _rowCode = value; }
        }
    }
}
