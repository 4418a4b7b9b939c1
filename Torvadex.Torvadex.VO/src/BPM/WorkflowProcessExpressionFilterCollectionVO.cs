namespace Torvadex.Torvadex.VO.BPM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Ordered filters; Create both builds and appends a filter, so callers should not Add it
    /// again.
    /// </summary>
    public class WorkflowProcessExpressionFilterCollectionVO : IEnumerable<WorkflowProcessExpressionFilterVO>, IEnumerable
    {
        private List<WorkflowProcessExpressionFilterVO> _filters = new List<WorkflowProcessExpressionFilterVO>();

        /// <summary>Cria.</summary>
        public WorkflowProcessExpressionFilterVO Create(WorkflowProcessExpressionItemVO itemLeft, WorkflowProcessExpressionComparatorType comparator, WorkflowProcessExpressionItemVO itemRight)
        {
            WorkflowProcessExpressionFilterVO filter = new WorkflowProcessExpressionFilterVO();
            filter.ItemLeft = itemLeft;
            filter.Comparator = comparator;
            filter.ItemRight = itemRight;
            this._filters.Add(filter);
            return filter;
        }

        /// <summary>Adds the specified filter.</summary>
        /// <param name="filter">The filter.</param>
        public void Add(WorkflowProcessExpressionFilterVO filter)
        {
            this._filters.Add(filter);
        }

        /// <summary>Gets the <see cref="WorkflowProcessExpressionFilterVO">Filter</see> at the specified index.</summary>
        /// <param name="index">
        ///   <para>The zero-based index of the filter to get.</para>
        /// </param>
        public WorkflowProcessExpressionFilterVO this[int index]
        {
            // An index out of range returns null rather than throwing.
            get
            {
                if ((index < 0) || (index >= this._filters.Count))
                {
                    return null;
                }
                return this._filters[index];
            }
        }

        /// <summary>Gets the number of filters contained in this instance.</summary>
        /// <remarks>This property is read-only.</remarks>
        /// <returns>An value that represents the number of <see cref="WorkflowProcessExpressionFilterVO">filters</see> in the current collection.</returns>
        public int Count =>
            this._filters.Count;

        /// <summary>Returns an enumerator that iterates through the collection.</summary>
        /// <returns>Enumerador do objeto.</returns>
        public IEnumerator<WorkflowProcessExpressionFilterVO> GetEnumerator()
        {
            int i;
            for (i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>Returns an enumerator that iterates through the collection.</summary>
        /// <returns>Enumerador do objeto</returns>
        IEnumerator IEnumerable.GetEnumerator() =>
            this.GetEnumerator();
    }
}
