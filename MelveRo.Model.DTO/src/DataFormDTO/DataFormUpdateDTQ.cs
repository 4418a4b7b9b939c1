/*
 * Query carrying a data form's code, name and description; the code defaults to zero and both
 * strings to null until a caller sets them.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormUpdateDTQ : QueryDTO
    {
        private Int64 _dataFormCode = 0;
        private String _name = null;
        private String _description = null;

        public Int64 DataFormCode { get => _dataFormCode; set => _dataFormCode = value; }
        public String Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
    }
}
