/*
 * Carries the options for creating a worksheet: Type and TypeCode, a long row and column, an
 * optional instance code, a page length, default page values and three load switches.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetCreateDTQ : QueryDTO
    {
        private string _type;
        private string _typeCode;

        private long _row;
        private long _column;
        /// <summary>
        /// A caller that never sets Length gets 256.
        /// </summary>
        private long _length = 256;

        /// <summary>
        /// All three switches start as true, so a caller must set one to false to turn it off.
        /// </summary>
        private bool _loadAggregations = true;
        private bool _loadRows = true;
        private bool _applyFormat = true;

        private long? _instanceCode;


        public string Type { get => _type; set => _type = value; }
        public string TypeCode { get => _typeCode; set => _typeCode = value; }

        public long Row { get => _row; set => _row = value; }
        public long Column { get => _column; set => _column = value; }
        public long? InstanceCode { get => _instanceCode; set => _instanceCode = value; }

        public string PagesDefaultValues { get; set; }
        public long Length { get => _length; set => _length = value; }
        public bool LoadAggregations { get => _loadAggregations; set => _loadAggregations = value; }
        public bool LoadRows { get => _loadRows; set => _loadRows = value; }
        public bool ApplyFormat { get => _applyFormat; set => _applyFormat = value; }

    }
}
