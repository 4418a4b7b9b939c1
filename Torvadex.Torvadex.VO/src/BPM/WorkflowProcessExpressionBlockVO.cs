/*
 * An expression item that also holds an ordered list of child items and a link to its enclosing
 * block, so nested blocks form a tree that can be walked in both directions. ErrorMessage carries
 * a message for the block.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class WorkflowProcessExpressionBlockVO : WorkflowProcessExpressionItemVO, IEnumerable<WorkflowProcessExpressionItemVO>, IEnumerable
    {
        private List<WorkflowProcessExpressionItemVO> _items = new List<WorkflowProcessExpressionItemVO>();
        private WorkflowProcessExpressionBlockVO _parent;

        /// <summary>
        /// The parent is stored as given; Add does not set a child block's Parent, so callers must
        /// do that themselves.
        /// </summary>
        public WorkflowProcessExpressionBlockVO(WorkflowProcessExpressionBlockVO parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Enumerates by index through the null-returning indexer, re-reading Count each step.
        /// </summary>
        public IEnumerator<WorkflowProcessExpressionItemVO> GetEnumerator()
        {
            int i;
            for (i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => 
            this.GetEnumerator();

        /// <summary>
        /// Unlike the indexer, Replace and RemoveAt throw ArgumentOutOfRangeException for a bad
        /// index.
        /// </summary>
        public void Replace(int index, WorkflowProcessExpressionItemVO item)
        {
            this._items[index] = item;
        }

        public void Add(WorkflowProcessExpressionItemVO item)
        {
            this._items.Add(item);
        }

        public void RemoveAt(int index)
        {
            this._items.RemoveAt(index);
        }

        public int Count =>
            this._items.Count;

        public WorkflowProcessExpressionItemVO this[int index]
        {
            get
            {
                if ((index >= 0) && (index < this._items.Count))
                {
                    return this._items[index];
                }
                return null;
            }
        }

        public WorkflowProcessExpressionBlockVO Parent
        {
            get => 
                this._parent;
            set
            {
                this._parent = value;
            }
        }

        public string ErrorMessage { get; set; }
    }
}
