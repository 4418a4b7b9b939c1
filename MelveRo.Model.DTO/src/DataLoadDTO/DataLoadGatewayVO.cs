/*
 * Describes a gateway with its code, name and sources. CodeUpper recomputes the uppercase text of
 * the Guid on each read, which is the same casing GetGroupName applies. The constructor starts
 * Sources as an empty list.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGatewayVO
    {
        public Guid Code { get; set; }

        public string CodeUpper
        {
            get
            {
                return this.Code.ToString().ToUpper();
            }
        }

        public string Name { get; set; }

        public List<DataLoadGatewaySourceVO> Sources { get; set; }

        public DataLoadGatewayVO()
        {
            this.Sources = new List<DataLoadGatewaySourceVO>();
        }
    }
}
