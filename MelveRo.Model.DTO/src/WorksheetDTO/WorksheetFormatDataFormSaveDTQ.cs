/*
 * Carries a list of data form formats to save under one form format group code, together with the
 * user login.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatDataFormSaveDTQ : QueryDTO
    {
        public int FormFormatGroupCode { get; set; }
        public List<WorksheetFormatDataFormDTO> WorksheetFormatsDataForm { get; set; }
        public string UserLogin { get; set; }

        public WorksheetFormatDataFormSaveDTQ()
        {
            // The list starts empty, so formats can be added without a null check.
            WorksheetFormatsDataForm = new List<WorksheetFormatDataFormDTO>();
        }
    }
}
