/*
 * Describes a task form that can hold child forms of the same type in Forms, so forms nest as a
 * tree.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class WorkflowItemTaskFormVO
    {
        public WorkflowItemTaskFormVO()
        {
            Forms = new List<WorkflowItemTaskFormVO>();
        }
        public int FormId { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string TaskIdentifier { get; set; }
        public bool GroupForms { get; set; }
        public bool IsDataForm { get; set; }
        public bool FixedPages { get; set; }
        public List<WorkflowItemTaskFormVO> Forms { get; set; }
        /// <summary>
        /// Searches only direct children, scanning from the end and returning after the first
        /// match, so with duplicate FormId values only the last one is removed.
        /// </summary>
        public void Remove(int formId)
        {
            for (int i = this.Forms.Count - 1; i >= 0; i--)
            {
                if (this.Forms[i].FormId == formId)
                {
                    this.Forms.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
