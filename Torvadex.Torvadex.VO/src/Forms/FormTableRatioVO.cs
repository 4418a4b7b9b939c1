/*
 * Holds ratio data for one parent dimension member: a decimal per child member, plus per-cell
 * ratios stored as a list of cell-to-decimal maps indexed by parent cell position.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    public class FormTableRatioVO
    {
        private FormTableDimensionMemberVO parent;

        private Dictionary<FormTableDimensionMemberVO, decimal> children;

        private bool dimensionInColumn;

        //Como o relatório pode ter estrutura recursiva então a chave de porcentagem é feita mnanualmente
        private List<FormTableCellVO> cellParent;

        /// <summary>
        /// Slot i holds the child cells for parent cell position i. addCellChild creates the slots
        /// on demand.
        /// </summary>
        private List<Dictionary<FormTableCellVO, decimal>> cellChildren;

        #region Getter/Setter

        public FormTableDimensionMemberVO Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        public List<FormTableCellVO> CellParent
        {
            get { return this.cellParent; }
            set { this.cellParent = value; }
        }

        public Dictionary<FormTableDimensionMemberVO, decimal> Children
        {
            get { return this.children; }
            set { this.children = value; }
        }

        public List<Dictionary<FormTableCellVO, decimal>> CellChildren
        {
            get { return this.cellChildren; }
        }

        public bool DimensionInColumn
        {
            get { return this.dimensionInColumn; }
            set { this.dimensionInColumn = value; }
        }

        #endregion

        public FormTableRatioVO(FormTableDimensionMemberVO parent)
        {
            this.parent = parent;
            this.children = new Dictionary<FormTableDimensionMemberVO, decimal>();
            this.cellParent = new List<FormTableCellVO>();
            this.cellChildren = new List<Dictionary<FormTableCellVO, decimal>>();
        }

        #region Controle de Porcentagem

        public bool addCellChild(int cellParentIndex, FormTableCellVO cellChild, decimal porcentage)
        {
            // Pads with empty maps up to the index; with 0 slots and index 2, it adds three. A
            // negative index adds none, and the indexer then throws ArgumentOutOfRangeException.
            // Adding the same cell twice at one index throws ArgumentException from
            // Dictionary.Add, so a true result means the value was stored.
            while (cellChildren.Count <= cellParentIndex)
            {
                cellChildren.Add(new Dictionary<FormTableCellVO, decimal>());
            }
            cellChildren[cellParentIndex].Add(cellChild, porcentage);
            return true;
        }

        #endregion
      
    }
}
