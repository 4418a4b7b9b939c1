/*
 * Audit trail data: two save queries that use different enum types for action and information,
 * paged and single-row read queries that carry a WorksheetFilterDTO, and two result shapes for
 * audit entries. Both result classes build full names by joining first and last name parts. In
 * SecurityAuditTrailDTO those parts can be set from outside the assembly but read only inside it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.WorksheetDTO;
using Torvadex.Torvadex.VO.Security;
using System;

namespace MelveRo.Model.DTO.SecurityDTO.AuditTrail
{
    public class AuditTrailSaveDTQ : QueryDTO
    {
        public string Description { get; set; }
        public int ApplicationCode { get; set; }
        public SecurityAuditTrailActionType SecurityAuditTrailActionType { get; set; }
        public SecurityAuditTrailInformationType SecurityAuditTrailInformationType { get; set; }
    }

    public class SecurityAuditTrailAggregateGetDTQ : QueryDTO
    {
        public WorksheetFilterDTO Filter { get; set; }
    }
    public class SecurityAuditTrailDTO
    {
        public int Code { get; set; }
        public DateTime ActionDate { get; set; }
        public string UserLogin { get; set; }
        public string Action { get; set; }
        public string Information { get; set; }
        public string Description { get; set; }
        public string Context { get; set; }
        /// <summary>
        /// The internal getter hides the name parts from other assemblies, so outside code sees the
        /// author's name only through UserAuthorFullName.
        /// </summary>
        public string UserAuthorFirstName { internal get; set; }
        public string UserAuthorLastName { internal get; set; }
        public string GroupName { get; set; }
        public string UserFirstName { internal get; set; }
        public string UserLastName { internal get; set; }
        public string ObjectName { get; set; }
        public string Role { get; set; }
        public string Feature { get; set; }
        public string Application { get; set; }
        /// <summary>
        /// Joins with a single space, and C# string concatenation treats null as empty: "Ana" and
        /// null give "Ana ", and two nulls give " ", never an exception.
        /// </summary>
        public string UserAuthorFullName => this.UserAuthorFirstName + " " + this.UserAuthorLastName;
        public string UserFullName => this.UserFirstName + " " + this.UserLastName;
    }

    public class SecurityAuditTrailRowDTO
    {
        public int Code { get; set; }
        public DateTime ActionDate { get; set; }
        public string Action { get; set; }
        public string Information { get; set; }
        public string Description { get; set; }
        public string IpAddress { get; set; }
        public string ResourceKey { get; set; }
        public string ResourceDescription { get; set; }
        public string Context { get; set; }
        public string UserAuthorFirstName { get; set; }
        public string UserAuthorLastName { get; set; }
        public string GroupName { get; set; }
        public string UserFirstName { get; set; }
        public string UserLastName { get; set; }
        public string ExplorerObjectName { get; set; }
        public string RoleName { get; set; }
        public string FeatureName { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>
        /// Same joining as in SecurityAuditTrailDTO, but here the name parts keep public getters,
        /// so both the parts and the joined name are readable.
        /// </summary>
        public string UserAuthorFullName => this.UserAuthorFirstName + " " + this.UserAuthorLastName;
        public string UserFullName => this.UserFirstName + " " + this.UserLastName;
    }
    public class SecurityAuditTrailRowGetDTQ : QueryDTO
    {
        public int Row { get; set; }
    }
    public class SecurityAuditTrailRowsGetDTQ : QueryDTO
    {
        /// <summary>
        /// Start and Length are longs passed along with the filter; nothing here checks that they
        /// are non-negative.
        /// </summary>
        public long Start { get; set; }
        public long Length { get; set; }
        public WorksheetFilterDTO Filter { get; set; }
    }
    public class SecurityAuditTrailSaveDTQ : QueryDTO
    {
        /// <summary>
        /// Every target code is nullable, so one save query can point at any mix of application,
        /// group, user, role, feature or object and leave the rest null.
        /// </summary>
        public int? ApplicationCode { get; set; }
        public int? GroupCode { get; set; }
        public long? UserCode { get; set; }
        public string UserLogin { get; set; }
        public int? RoleCode { get; set; }
        public int? FeatureCode { get; set; }
        public long? ObjectCode { get; set; }
        public string ResourceKey { get; set; }
        public AuditTrailActionType AuditTrailActionType { get; set; }
        public AuditTrailInformationType AuditTrailInformationType { get; set; }
        public string Context { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
    }

}
