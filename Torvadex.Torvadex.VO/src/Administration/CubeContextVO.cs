/*
 * Holds a saved cube context, made of per-dimension member and attribute selections, and writes it
 * onto form filters. The Apply overloads narrow step by step from a whole form down to one filter.
 * The form's rows, columns, restrictions and pages are pooled, each context dimension is paired
 * with a filter that has the same DimensionId, and that filter's Attributes and Members are
 * replaced with a conversion of the dimension. The two static Convert methods translate between
 * CubeContextDimensionVO and FormFilterVO in either direction.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class CubeContextVO
    {
        #region Propriedades
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public int? Id { get; set; }
        [DataMember()]
        public int XmlCode { get; set; }
        [DataMember()]
        public string Name { get; set; }
        [DataMember()]
        public string Description { get; set; }
        [DataMember()]
        public CubeContextType Type { get; set; }
        [DataMember()]
        public List<CubeContextDimensionVO> Dimensions { get; set; }
        #endregion

        #region Construtores
        public CubeContextVO()
        {
            this.Dimensions = new List<CubeContextDimensionVO>();
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// The pooled list holds the form's own filter objects, so the changes land in the form
        /// itself.
        /// </summary>
        public void Apply(FormVO form)
        {
            List<FormFilterVO> filters = new List<FormFilterVO>();
            filters.AddRange(form.Rows);
            filters.AddRange(form.Columns);
            filters.AddRange(form.Restrictions);
            filters.AddRange(form.Pages);
            this.Apply(filters, this);
        }

        public void Apply(List<FormFilterVO> filters, CubeContextVO cubeContext)
        {
            this.Apply(filters, cubeContext, string.Empty);
        }

        /// <summary>
        /// A dimension with no matching filter is skipped, and a filter with no matching dimension
        /// keeps its contents. A null or empty excludeDimensionId excludes nothing.
        /// </summary>
        public void Apply(List<FormFilterVO> filters, CubeContextVO cubeContext, string excludeDimensionId)
        {
            foreach (CubeContextDimensionVO cubeContextDimension in cubeContext.Dimensions)
            {
                if (!string.IsNullOrEmpty(excludeDimensionId) && cubeContextDimension.DimensionId == excludeDimensionId)
                {
                    continue;
                }

                // Find returns the first match, so if a dimension sits on several axes, only its
                // filter in the earliest of rows, columns, restrictions and pages is updated.
                FormFilterVO filter = filters.Find(f => f.DimensionId == cubeContextDimension.DimensionId);

                if (filter == null)
                {
                    continue;
                }

                this.Apply(filter, cubeContextDimension);
            }
        }

        /// <summary>
        /// Replaces rather than merges, so the filter's previous attributes and members are
        /// discarded.
        /// </summary>
        public void Apply(FormFilterVO filter, CubeContextDimensionVO cubeContextDimension)
        {
            FormFilterVO filterTemp = CubeContextVO.Convert(cubeContextDimension);

            filter.Attributes = new List<FormFilterAttributeVO>(filterTemp.Attributes);
            filter.Members = new List<FormFilterMemberVO>(filterTemp.Members);
        }

        public static FormFilterVO Convert(CubeContextDimensionVO cubeContextDimension)
        {

            FormFilterVO filter = new FormFilterVO();
            filter.DimensionId = cubeContextDimension.DimensionId;

            foreach (CubeContextDimensionAttributeVO cubeContextDimensionAttribute in cubeContextDimension.Attributes)
            {
                FormFilterAttributeVO filterAttribute = new FormFilterAttributeVO();
                filterAttribute.AttributeId = cubeContextDimensionAttribute.AttributeId;
                // Copies the values into a new list, so later edits to the filter leave the
                // context unchanged.
                filterAttribute.Values = new List<string>(cubeContextDimensionAttribute.Values);
                filter.Attributes.Add(filterAttribute);
            }

            foreach (CubeContextDimensionMemberVO cubeContextDimensionMember in cubeContextDimension.Members)
            {
                FormFilterMemberVO filterMember = new FormFilterMemberVO();
                filterMember.MemberId = cubeContextDimensionMember.MemberId;
                // The member's Relationship is carried over as the filter member's Aggregation.
                filterMember.Aggregation = cubeContextDimensionMember.Relationship;
                filter.Members.Add(filterMember);
            }

            return filter;
        }

        public static CubeContextDimensionVO Convert(FormFilterVO filter)
        {

            CubeContextDimensionVO cubeContextDimension = new CubeContextDimensionVO();
            cubeContextDimension.DimensionId = filter.DimensionId;

            foreach (FormFilterAttributeVO filterAttribute in filter.Attributes)
            {
                CubeContextDimensionAttributeVO cubeContextDimensionAttribute = new CubeContextDimensionAttributeVO();
                cubeContextDimensionAttribute.AttributeId = filterAttribute.AttributeId;
                // Copies the filter's values, so the new context dimension does not share a list
                // with the filter.
                cubeContextDimensionAttribute.Values = new List<string>(filterAttribute.Values);
                cubeContextDimension.Attributes.Add(cubeContextDimensionAttribute);
            }

            foreach (FormFilterMemberVO filterMember in filter.Members)
            {
                CubeContextDimensionMemberVO cubeContextDimensionMember = new CubeContextDimensionMemberVO();
                cubeContextDimensionMember.MemberId = filterMember.MemberId;
                cubeContextDimensionMember.Relationship = filterMember.Aggregation;
                cubeContextDimension.Members.Add(cubeContextDimensionMember);
            }

            return cubeContextDimension;
        }
        #endregion
    }
}
