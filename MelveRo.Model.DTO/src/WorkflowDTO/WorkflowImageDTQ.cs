/*
 * Query carrying an optional image code and a data-loading flag. Create builds it from an existing
 * query, and CreateKey reduces the two values to one string key.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowImageDTQ : QueryDTO
    {
        public int? Code { get; set; }

        public bool LoadData { get; set; }

        /// <summary>
        /// The key is the code, an underscore, then the flag's text: Code 5 with LoadData true
        /// gives "5_True", and a null code with LoadData false gives "_False".
        /// </summary>
        public string CreateKey() => (Code.HasValue ? Code.ToString() : string.Empty) + "_" + LoadData.ToString();

        public static WorkflowImageDTQ Create(QueryDTO query, int? code, bool loadData)
        {
            var result = query.To<WorkflowImageDTQ>();
            result.Code = code;
            result.LoadData = loadData;
            return result;
        }
    }
}
