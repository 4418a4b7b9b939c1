/*
 * Carries a set of worksheet changes. Tabs, sources, rows, cells, values, value details and
 * formatting each sit in a WorksheetChange with a change type and context. Alongside them are
 * lists of updated pages, rows, rules, lists, drills and storage changes. Code identifies the
 * instance, and LastModificationHash travels with it.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetDTO
    {
        public string Code { get; set; }
        public string LastModificationHash { get; set; }

        public WorksheetChange<WorksheetVO> Worksheet { get; set; }
        public List<WorksheetChange<WorksheetTabVO>> Tabs { get; set; }

        #region Source
        public List<WorksheetChange<WorksheetTabSourceVO>> Sources { get; set; }
        public List<WorksheetChange<WorksheetTabSourceRowVO>> Rows { get; set; }
        public List<WorksheetChange<WorksheetTabSourceRowCellVO>> Cells { get; set; }
        #endregion

        public List<WorksheetChange<string>> Values { get; set; }
        public List<WorksheetChange<List<WorksheetTabSourceRowCellValueDetailVO>>> ValueDetails { get; set; }
        public List<WorksheetChange<WorksheetFormatDTO>> Formatting { get; set; }

        /// <summary>
        /// Aggregation Calculated for Final User
        /// </summary>
        public WorksheetTabSourceAggregateDTO Aggregate { get; set; }

        public List<WorksheetTabSourcePageVO> PagesUpdated { get; set; }
        public List<WorksheetTabSourceRowVO> RowsUpdated { get; set; }
        public List<WorksheetTabSourceRuleVO> RulesUpdated { get; set; }
        public List<WorksheetTabSourceListVO> ListsUpdated { get; set; }

        public List<List<string>> Freezed { get; set; }

        public List<List<string>> SourcePropertiesUpdated { get; set; }

        public List<WorksheetTabSourceModelDrillVO> Drills { get; set; }

        public List<WorksheetStorageChangesDTO> StorageChanges { get; set; }
        public WorksheetTabSourceModelVO ModelUpdated { get; set; }

        public WorksheetDTO()
        {
            // A new Guid string is made for each instance, so two DTOs built here get different
            // Codes unless one is overwritten.
            this.Code = Guid.NewGuid().ToString();

            // Only Values, Formatting and StorageChanges start as empty lists. Every other list
            // stays null until set, so readers must check those for null.
            this.Values = new List<WorksheetChange<string>>();
            this.Formatting = new List<WorksheetChange<WorksheetFormatDTO>>();
            this.StorageChanges = new List<WorksheetStorageChangesDTO>();
        }


        public void Union(WorksheetDTO worksheet)
        {

        }
    }
}
