/*
 * Plain data holder pairing an enabled flag and a code with a list of drill items.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetTabSourceModelDrillVO
    {
        public bool Enabled { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Starts empty, so enumerating needs no null check unless null is assigned.
        /// </summary>
        public List<WorksheetTabSourceModelDrillItemVO> Items { get; set; } = new List<WorksheetTabSourceModelDrillItemVO>();
    }
}
