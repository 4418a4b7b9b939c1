/*
 * Keeps an ordered list of FormTableDimensionVO objects tied to one FormTableVO, and each
 * dimension it builds receives this collection as its parent. Items are found by position, by Id
 * or by Name through linear scans. An index out of range reads as null, and writing to one does
 * nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Value Object que representa uma coleção de dimensões.
    /// </summary>
    [System.Serializable]
	[DataContract]
    public class FormTableDimensionCollectionVO : IEnumerable<FormTableDimensionVO>
    {
        [DataMember]
        private FormTableVO formTable;
        public FormTableVO FormTable
        {
            get { return formTable; }
        }

        [DataMember]
        private List<FormTableDimensionVO> dimensions;
        private List<FormTableDimensionVO> Dimensions
        {
            get { return dimensions; }
        }

        public int Count
        {
            get { return Dimensions.Count; }
        }

        /// <summary>
        /// Out-of-range indexes never throw: a read returns null and a write is ignored, so a write
        /// cannot grow the list.
        /// </summary>
        public FormTableDimensionVO this[int index]
        {
            get
            {
                if ((index < 0) || (index >= this.Count))
                {
                    return null;
                }

                return this.Dimensions[index];
            }
            set
            {
                if (index >= 0 && index < this.Count)
                {
                    this.Dimensions[index] = value;
                }
            }
        }

        /// <summary>
        /// Returns the first dimension whose Id equals the argument under ordinal string
        /// comparison, or null if none does.
        /// </summary>
        public FormTableDimensionVO this[string id]
        {
            get
            {
                for (int i = 0; i < this.Dimensions.Count; i++)
                {
                    if (this.Dimensions[i].Id == id)
                    {
                        return this.Dimensions[i];
                    }
                }

                return null;
            }
        }

        #region Ctor
    

        public FormTableDimensionCollectionVO(FormTableVO formTable)
        {
            this.formTable = formTable;
            this.dimensions = new List<FormTableDimensionVO>();
        }
    #endregion
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Walks the list by index and reads Count on each step, so changing the list during
        /// enumeration does not throw.
        /// </summary>
        public IEnumerator<FormTableDimensionVO> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this.dimensions[i];
            }
        }

        /// <summary>
        /// Builds a dimension that belongs to this collection but does not add it to the list.
        /// </summary>
        public FormTableDimensionVO Create(string id, string name)
        {
            return new FormTableDimensionVO(this)
            {
                Id = id,
                Name = name
            };
        }

        public FormTableDimensionVO Add(string id, string name)
        {
            return this.Add(id, name, true);
        }

        /// <summary>
        /// With insert false, the result is the same as Create: the new dimension is not added to
        /// the list.
        /// </summary>
        public FormTableDimensionVO Add(string id, string name, bool insert)
        {
            FormTableDimensionVO dimension = new FormTableDimensionVO(this);

            dimension.Id = id;
            dimension.Name = name;

            if (insert)
            {
                this.Dimensions.Add(dimension);
            }

            return dimension;
        }
        public void Clear()
        {
            this.Dimensions.Clear();
        }

        /// <summary>
        /// Returns the first dimension with exactly this Name, or null if none has it.
        /// </summary>
        public FormTableDimensionVO getDimensionByName(string name)
        {
            for (int i = 0; i < this.Dimensions.Count; i++)
            {
                if (this.Dimensions[i].Name == name)
                {
                    return this.Dimensions[i];
                }
            }

            return null;
        }

        public int IndexOf(FormTableDimensionVO formTableDimension)
        {
            return this.dimensions.IndexOf(formTableDimension);
        }
    }
}
