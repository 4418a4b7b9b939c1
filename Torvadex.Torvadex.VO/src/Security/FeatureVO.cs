/*
 * Describes a feature by code and optional name, together with the user profile it applies to, a
 * global flag and its UI objects. All five are serialized as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [Serializable]
    [DataContract]
    public class FeatureVO
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FeatureVO()
        {
            // Every constructor starts Objects as an empty list so callers can add to it at once.
            // DataContractSerializer does not run constructors, so after deserialization Objects
            // holds whatever the data contained.
            Objects = new List<FeatureObjectVO>();
        }

        /// <summary>
        /// Complete constructor
        /// </summary>
        /// <param name="code"></param>
        /// <param name="profile"></param>
        public FeatureVO(int code, UserProfileType profile)
        {
            Code = code;
            Profile = profile;
            Objects = new List<FeatureObjectVO>();
        }

        /// <summary>
        /// Constructor with name
        /// </summary>
        /// <param name="code"></param>
        /// <param name="profile"></param>        
        public FeatureVO(int code, UserProfileType profile, string name)
        {
            Code = code;
            Profile = profile;            
            Objects = new List<FeatureObjectVO>();
            Name = name;
        }

        /// <summary>
        /// Prefix constructor
        /// </summary>
        /// <param name="code"></param>
        public FeatureVO(int code)
        {
            Code = code;
            // With only a code, the profile defaults to Planner. The other constructors take the
            // profile from the caller, and the default constructor leaves the enum's default
            // value.
            Profile = UserProfileType.Planner;
            Objects = new List<FeatureObjectVO>();
        }

        #endregion

        #region Public Properties

        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public UserProfileType Profile { get; set; }
        [DataMember]
        public List<FeatureObjectVO> Objects { get; set; }
        /// <summary>
        /// No constructor sets this flag, so it is false unless assigned or deserialized.
        /// </summary>
        [DataMember]
        public bool IsGlobal { get; set; }

        #endregion
    }
}
