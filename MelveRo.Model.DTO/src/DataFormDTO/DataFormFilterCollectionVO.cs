/*
 * Wraps a list of DataFormFilterVO as a serializable, enumerable collection. It converts to and
 * from a DataFormFilterDTO list and the like-named collection type in Torvadex.Torvadex.VO.Forms.
 * The indexer is lenient: an out-of-range read gives null and an out-of-range write is ignored.
 * Each From and To returns an empty collection for null input, never null. Only DataFormFilters is
 * a DataContract data member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class DataFormFilterCollectionVO : IEnumerable<DataFormFilterVO>
    {
        [DataMember]
        public List<DataFormFilterVO> DataFormFilters { get; set; }

        /// <summary>
        /// Example: with two filters, this[2] and this[-1] return null instead of throwing. A
        /// stored null item also reads as null, so the two cases look alike.
        /// </summary>
        public DataFormFilterVO this[int index]
        {
            get
            {
                if (index < 0 || index >= DataFormFilters.Count) return null;
                return DataFormFilters[index];
            }
            set
            {
                if (index < 0 || index >= DataFormFilters.Count) return;
                DataFormFilters[index] = value;
            }
        }

        public int Count => DataFormFilters.Count;

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// This walks by index through the indexer rather than with the list's own enumerator.
        /// Changing DataFormFilters during a loop raises no error, since Count is read again at
        /// each step.
        /// </summary>
        public IEnumerator<DataFormFilterVO> GetEnumerator()
        {
            for (var i = 0; i < Count; i++)
                yield return this[i];
        }

        public DataFormFilterCollectionVO()
        {
            DataFormFilters = new List<DataFormFilterVO>();
        }

        public void Add(DataFormFilterVO filter)
        {
            DataFormFilters.Add(filter);
        }

        /// <summary>
        /// Unlike the indexer, this throws ArgumentOutOfRangeException for an index outside the
        /// list.
        /// </summary>
        public void RemoveAt(int index)
        {
            DataFormFilters.RemoveAt(index);
        }

        public bool Contains(DataFormFilterVO filter)
        {
            return DataFormFilters.Contains(filter);
        }

        public bool Contains(string code)
        {
            return DataFormFilters.Find(df => df.Code == code) != null;
        }

        public static DataFormFilterCollectionVO From(List<DataFormFilterDTO> dataFormFilters)
        {
            var result = new DataFormFilterCollectionVO();
            if (dataFormFilters == null)
                return result;

            foreach (var dataFormFilter in dataFormFilters)
                result.Add(DataFormFilterVO.From(dataFormFilter));

            return result;
        }

        public static DataFormFilterCollectionVO From(
            Torvadex.Torvadex.VO.Forms.DataFormFilterCollectionVO collection,
            int dataTableCode)
        {
            var result = new DataFormFilterCollectionVO();
            // Casting to object makes this a plain reference check that bypasses any == operator
            // the Torvadex type may define.
            if ((object)collection == null)
                return result;

            foreach (Torvadex.Torvadex.VO.Forms.DataFormFilterVO filter in collection)
                result.Add(DataFormFilterVO.From(filter, dataTableCode));

            return result;
        }

        public static Torvadex.Torvadex.VO.Forms.DataFormFilterCollectionVO To(DataFormFilterCollectionVO collection)
        {
            var result = new Torvadex.Torvadex.VO.Forms.DataFormFilterCollectionVO();
            if (collection == null)
                return result;

            foreach (var item in collection)
                result.Add(DataFormFilterVO.To(item));

            return result;
        }
    }
}
