/*
 * Carries one group code and the user codes to link with it; UsersCode starts as an empty list.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;


namespace MelveRo.Model.DTO.SecurityDTO.UsersGroup
{
    public class GroupUserDTQ : QueryDTO
    {
        public Int32 GroupCode { get; set; }
        public List<Int64> UsersCode { get; set; }

        public GroupUserDTQ()
        {
            UsersCode = new List<long>();
        }

    }

}
