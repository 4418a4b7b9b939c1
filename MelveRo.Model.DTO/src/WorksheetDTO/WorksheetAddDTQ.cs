/*
 * Carries a query for adding to a worksheet. It names the tab by TabGuid, gives an integer row and
 * column, and gives the worksheet Type and TypeCode. Each property reads and writes its own
 * private backing field directly.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetAddDTQ : QueryDTO
    {
        private string _tabGuid;
        private int _row;
        private int _column;
        private string _type;
        private string _typeCode;
        public string TabGuid { get => _tabGuid; set => _tabGuid = value; }
        public int Row { get => _row; set => _row = value; }
        public int Column { get => _column; set => _column = value; }
        public string Type { get => _type; set => _type = value; }
        public string TypeCode { get => _typeCode; set => _typeCode = value; }
    }
}
