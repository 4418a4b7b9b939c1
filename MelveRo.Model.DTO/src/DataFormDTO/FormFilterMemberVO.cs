/*
 * Serializable record of one member chosen in a form filter. It holds member and attribute ids, an
 * optional calculated index and hierarchy code, an aggregation, and a parameter name, value,
 * default, override name, value list and code. Each property is a plain wrapper over a
 * [DataMember] field. Clone copies into the same class, and To and From map to and from the
 * Torvadex.Torvadex.VO.Forms type of the same name; all three copy field by field. In all three,
 * ParameterValues is passed by reference, so the source and the result share one list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class FormFilterMemberVO
    {
        [DataMember]
        private String memberId;

        [DataMember]
        private String _attributeId;

        /// <summary>
        /// Null here means no value and stays apart from 0; Clone, To and From pass null through
        /// unchanged, as they do for HierarchyCode and ParameterCode.
        /// </summary>
        [DataMember]
        private Int32? _memberCalculatedIndex;

        [DataMember]
        private MemberRelationship aggregation;

        [DataMember]
        private String _parameterName;

        [DataMember]
        private String _parameterValue;

        [DataMember]
        private String _parameterValueDefault;

        [DataMember]
        private String _parameterOverrideName;

        [DataMember]
        private Int32? _hierarchyCode;

        [DataMember]
        private List<String> _parameterValues;

        [DataMember]
        private Int32? _parameterCode;

        /// <summary>
        /// Only ParameterValues starts as an empty list; the other reference and nullable fields
        /// start null.
        /// </summary>
        public FormFilterMemberVO()
        {
            ParameterValues = new List<String>();
        }

        public String MemberId
        {
            get
            {
                return this.memberId;
            }
            set
            {
                this.memberId = value;
            }
        }

        public String AttributeId
        {
            get
            {
                return this._attributeId;
            }
            set
            {
                this._attributeId = value;
            }
        }

        public Int32? MemberCalculatedIndex
        {
            get
            {
                return this._memberCalculatedIndex;
            }
            set
            {
                this._memberCalculatedIndex = value;
            }
        }

        public MemberRelationship Aggregation
        {
            get
            {
                return this.aggregation;
            }
            set
            {
                this.aggregation = value;
            }
        }

        public String ParameterName
        {
            get
            {
                return this._parameterName;
            }
            set
            {
                this._parameterName = value;
            }
        }

        public String ParameterValue
        {
            get
            {
                return this._parameterValue;
            }
            set
            {
                this._parameterValue = value;
            }
        }

        public String ParameterValueDefault
        {
            get
            {
                return this._parameterValueDefault;
            }
            set
            {
                this._parameterValueDefault = value;
            }
        }

        public String ParameterOverrideName
        {
            get
            {
                return this._parameterOverrideName;
            }
            set
            {
                this._parameterOverrideName = value;
            }
        }

        public Int32? HierarchyCode
        {
            get
            {
                return this._hierarchyCode;
            }
            set
            {
                this._hierarchyCode = value;
            }
        }

        /// <summary>
        /// The setter keeps whatever reference it is given, null included, so this can be null
        /// after an assignment even though the constructor fills it.
        /// </summary>
        public List<String> ParameterValues
        {
            get
            {
                return this._parameterValues;
            }
            set
            {
                this._parameterValues = value;
            }
        }

        public Int32? ParameterCode
        {
            get
            {
                return this._parameterCode;
            }
            set
            {
                this._parameterCode = value;
            }
        }

        /// <summary>
        /// Copies the scalar and string values. ParameterValues is the same list object, so adding
        /// to the clone's list also changes the original's.
        /// </summary>
        public FormFilterMemberVO Clone()
        {
            FormFilterMemberVO vo = new FormFilterMemberVO();
            vo.MemberId = this.MemberId;
            vo.AttributeId = this.AttributeId;
            vo.Aggregation = this.Aggregation;
            vo.MemberCalculatedIndex = this.MemberCalculatedIndex;
            vo.ParameterName = this.ParameterName;
            vo.ParameterValue = this.ParameterValue;
            vo.ParameterValueDefault = this.ParameterValueDefault;
            vo.ParameterOverrideName = this.ParameterOverrideName;
            vo.HierarchyCode= this.HierarchyCode;
            vo.ParameterValues = this.ParameterValues;
            vo.ParameterCode = this.ParameterCode;

            return vo;
        }
        
        /// <summary>
        /// Maps to the Torvadex type and returns null for a null input. ParameterValues is handed
        /// over by reference, so the Torvadex object and this one share the list.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.FormFilterMemberVO To(FormFilterMemberVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            Torvadex.Torvadex.VO.Forms.FormFilterMemberVO vo = new Torvadex.Torvadex.VO.Forms.FormFilterMemberVO();
            vo.MemberId = dto.MemberId;
            vo.AttributeId = dto.AttributeId;
            vo.Aggregation = dto.Aggregation;
            vo.MemberCalculatedIndex = dto.MemberCalculatedIndex;
            vo.ParameterName = dto.ParameterName;
            vo.ParameterValue = dto.ParameterValue;
            vo.ParameterValueDefault = dto.ParameterValueDefault;
            vo.ParameterOverrideName = dto.ParameterOverrideName;
            vo.HierarchyCode = dto.HierarchyCode;
            vo.ParameterValues = dto.ParameterValues;
            vo.ParameterCode = dto.ParameterCode;

            return vo;
        }

        /// <summary>
        /// Maps back from the Torvadex type. Its ParameterValues replaces the constructor's empty
        /// list, so a null there makes ParameterValues null here.
        /// </summary>
        public static FormFilterMemberVO From(Torvadex.Torvadex.VO.Forms.FormFilterMemberVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            FormFilterMemberVO vo = new FormFilterMemberVO();
            vo.MemberId = dto.MemberId;
            vo.AttributeId = dto.AttributeId;
            vo.Aggregation = dto.Aggregation;
            vo.MemberCalculatedIndex = dto.MemberCalculatedIndex;
            vo.ParameterName = dto.ParameterName;
            vo.ParameterValue = dto.ParameterValue;
            vo.ParameterValueDefault = dto.ParameterValueDefault;
            vo.ParameterOverrideName = dto.ParameterOverrideName;
            vo.HierarchyCode = dto.HierarchyCode;
            vo.ParameterValues = dto.ParameterValues;
            vo.ParameterCode = dto.ParameterCode;

            return vo;
        }
    }
}
