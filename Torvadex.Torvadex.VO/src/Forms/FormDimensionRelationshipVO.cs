/*
 * Links a form to a dimension relationship, keeping both the relationship object and its code as a
 * string. Only the string code and the type are data members, and the object field is marked
 * NonSerialized, so serialization carries just the code. Save copies the object's Code into
 * DimensionRelationshipId so the serialized id stays current. Load finds the object again by that
 * code in a supplied list.
 */
using System;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class FormDimensionRelationshipVO
    {

        [DataMember]
        private string dimensionRelationshipId;
        public string DimensionRelationshipId
        {
            get { return dimensionRelationshipId; }
            set
            {
                dimensionRelationshipId = value;
            }
        }


        [NonSerialized]
        private DimensionRelationshipVO dimensionRelationship;
        [DataMember]
        private FormDimensionRelationshipType type;


        public FormDimensionRelationshipType Type
        {
            get { return type; }
            set { type = value; }
        }
        public DimensionRelationshipVO DimensionRelationship
        {
            get { return dimensionRelationship; }
            set
            {
                dimensionRelationship = value;
            }
        }

        /// <summary>
        /// The constructor fills DimensionRelationship with a new object, so Load does nothing on a
        /// freshly constructed instance. Load acts only when the field is null, as after
        /// deserialization, which does not run this constructor.
        /// </summary>
        public FormDimensionRelationshipVO()
        {
            Type = FormDimensionRelationshipType.NORMAL;
            DimensionRelationship = new DimensionRelationshipVO();
        }

        /// <summary>
        /// The clone shares the same DimensionRelationship object with the source.
        /// </summary>
        public FormDimensionRelationshipVO Clone()
        {
            return new FormDimensionRelationshipVO
            {
                DimensionRelationshipId = DimensionRelationshipId,
                DimensionRelationship = DimensionRelationship,
                Type = Type
            };
        }

        /// <summary>
        /// Picks the first non-null entry whose Code, converted to a string, equals the stored id.
        /// With no match the field stays null. dimRels must not be null whenever the field is null.
        /// </summary>
        public void Load(List<DimensionRelationshipVO> dimRels)
        {
            if (DimensionRelationship == null)
            {
                foreach (DimensionRelationshipVO dr in dimRels)
                {
                    if (dr != null)
                    {
                        if (DimensionRelationshipId == dr.Code.ToString())
                        {
                            DimensionRelationship = dr;
                            break;
                        }
                    }
                }

            }
        }

        public void Save()
        {
            if (DimensionRelationship != null)
            {
                DimensionRelationshipId = DimensionRelationship.Code.ToString();
            }
        }
    }
}
