/*
 * Carries form application formats to save under an application code and a form format group code,
 * together with the user login.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatFormApplicationSaveDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int FormFormatGroupCode { get; set; }
        public List<WorksheetFormatFormApplicationDTO> WorksheetFormatsFormApplication { get; set; }
        public string UserLogin { get; set; }

        public WorksheetFormatFormApplicationSaveDTQ()
        {
            // Starts as an empty list, so formats can be added without a null check.
            WorksheetFormatsFormApplication = new List<WorksheetFormatFormApplicationDTO>();
        }
    }
}
