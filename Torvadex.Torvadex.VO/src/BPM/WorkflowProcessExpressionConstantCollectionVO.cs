/*
 * An expression item that holds an ordered list of constants. It can render their values, with any
 * surrounding quotes removed, as one separated string.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public class WorkflowProcessExpressionConstantCollectionVO : WorkflowProcessExpressionItemVO, IEnumerable<WorkflowProcessExpressionConstantVO>, IEnumerable
    {
        #region variavel
        private List<WorkflowProcessExpressionConstantVO> _constants = new List<WorkflowProcessExpressionConstantVO>();
        #endregion

        #region Propriedades
        public int Count
        {
            get { return this._constants.Count; }
        }

        public WorkflowProcessExpressionConstantVO this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= this._constants.Count) { return null; }
                return this._constants[index];
            }
        }
        #endregion

        #region IEnumerable<WorkflowProcessExpressionConstantVO> Members

        /// <summary>
        /// Enumerates by index through the indexer, re-reading Count each step.
        /// </summary>
        public IEnumerator<WorkflowProcessExpressionConstantVO> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }
        #endregion
        #region IEnumerable Members
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
        #region Métodos
        public void Add(WorkflowProcessExpressionConstantVO constant)
        {
            this._constants.Add(constant);
        }

        public string GetConstantsValues()
        {
            // Uses ";" as the default separator.
            return GetConstantsValues(";");
        }

        /// <summary>
        /// Example: constants "\"a\"" and "b" with ";" give "a;b". The separator goes only between
        /// values, and an empty collection gives "". The separator is not escaped, so a value that
        /// contains it cannot be told apart from two values.
        /// </summary>
        public string GetConstantsValues(string split)
        {
            StringBuilder constantsValues = new StringBuilder();
            foreach (WorkflowProcessExpressionConstantVO constant in this)
            {
                if (constantsValues.Length > 0)
                {
                    constantsValues.Append(split);
                }
                constantsValues.Append(constant.ConstantClean);
            }
            return constantsValues.ToString();
        }
        #endregion
    }
}
