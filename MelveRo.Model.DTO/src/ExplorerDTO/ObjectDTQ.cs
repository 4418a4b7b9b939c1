using Newtonsoft.Json;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.CubeDTO;
using MelveRo.Model.DTO.SecurityDTO.User;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Paged and filtered explorer query. The constructor turns security and both folder visibility
    /// flags on and starts the list fields empty.
    /// </summary>
    public class ObjectDTQ : QueryDTO
    {
        public Nullable<long> Code { get; set; }

        public Nullable<long> ParentCode { get; set; }

        /// <summary>
        /// Start and Length page the result; null values leave the paging unset.
        /// </summary>
        public Nullable<long> Start { get; set; }

        public Nullable<long> Length { get; set; }

        public ObjectFilterColumnType OrderBy { get; set; }

        public ObjectFilterOrderType OrderByDirection { get; set; }

        public List<ObjectFilterDTO> Filters { get; set; }

        public bool ShowObjects { get; set; }

        public bool ShowFolders { get; set; }

        public bool ShowAllLevels { get; set; }

        public bool ApplySecurity { get; set; }
        public List<long> GroupCodes { get; set; }

        public bool ShowFolderEmpty { get; set; }

        public bool ShowFolderHasObject { get; set; }

        public bool ShowPath { get; set; }

        public bool ShowLastExecution { get; set; }

        /// <summary>
        /// Coleção de aplicações permitidas a serem utilizadas no
        /// filtro de pesquisa
        /// </summary>
        public List<ApplicationIdentifierDTO> ApplicationsIdentifiers { get; set; }

        /// <summary>
        /// Coleção de grupos de permissão dos usuários que estão informados
        /// na lista ApplicationsIdentifiers
        /// </summary>
        public List<ProfileDTO> Profiles { get; set; }

        /// <summary>
        /// Indica se a restrição de aplicação deve ser utilizada
        /// para a filtragem dos dados
        /// </summary>
        public bool UseApplicationRestriction { get; set; }

        /// <summary>
        /// Indica se os grupos globais devem ser desconsiderados
        /// ao aplicar a restrição de aplicação
        /// </summary>
        public bool ExcludeGlobalGroupsFromApplicationRestricion { get; set; }

        /// <summary>
        /// Profiles is the only list not created here, so it stays null until set.
        /// </summary>
        public ObjectDTQ()
        {
            this.Filters = new List<ObjectFilterDTO>();
            this.GroupCodes = new List<long>();
            this.ApplySecurity = true;
            this.ShowFolderEmpty = true;
            this.ShowFolderHasObject = true;
            this.ApplicationsIdentifiers = new List<ApplicationIdentifierDTO>();
            this.ExcludeGlobalGroupsFromApplicationRestricion = false;
        }

        /// <summary>
        /// Returns a builder wrapping this same instance, so builder calls change this query.
        /// </summary>
        public ObjectDTQBuilder Build()
        {
            return new ObjectDTQBuilder(this);
        }
    }
}
