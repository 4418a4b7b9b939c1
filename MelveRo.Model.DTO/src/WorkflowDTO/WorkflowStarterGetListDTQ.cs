using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Query para carregar starters
    /// </summary>
    public class WorkflowStarterGetListDTQ : QueryDTO
    {
        /// <summary>
        /// Chave do processo de workflow
        /// </summary>
        public int? WorkflowProcessCode { get; set; }

        /// <summary>
        /// Código da data table
        /// </summary>
        public int? DataTableCode { get; set; }

        /// <summary>
        /// Indica trigger de insert
        /// </summary>
        public bool IsInsert { get; set; }

        /// <summary>
        /// Indica trigger de update
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// Indica trigger de delete
        /// </summary>
        public bool IsDelete { get; set; }

        /// <summary>
        /// Último trigger
        /// </summary>
        public bool IsLastTrigger { get; set; }

        /// <summary>
        /// Retorna um novo QueryDTO
        /// </summary>
        /// <param name="query"></param>
        /// <param name="dataTableCode"></param>
        /// <param name="isInsert"></param>
        /// <param name="isUpdate"></param>
        /// <param name="isDelete"></param>
        /// <param name="isLastTrigger"></param>
        /// <returns></returns>
        public static WorkflowStarterGetListDTQ CreateForDataTableTrigger(QueryDTO query, int? dataTableCode, bool isInsert, bool isUpdate, bool isDelete, bool isLastTrigger)
        {
            // The result is built from the incoming query via To. WorkflowProcessCode is not
            // assigned here, so its value is whatever that conversion leaves.
            WorkflowStarterGetListDTQ dto = query.To<WorkflowStarterGetListDTQ>();

            // A null data table code is kept as null, not replaced by a default.
            dto.DataTableCode = dataTableCode;
            // The trigger flags are set independently and nothing enforces a combination. For
            // example, insert and update may both be true, or all flags may be false, and
            // IsLastTrigger is passed through separately.
            dto.IsInsert = isInsert;
            dto.IsUpdate = isUpdate;
            dto.IsDelete = isDelete;
            dto.IsLastTrigger = isLastTrigger;

            return dto;
        }
    }
}
