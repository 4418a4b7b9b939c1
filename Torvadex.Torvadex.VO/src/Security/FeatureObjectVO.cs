using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Implements a UI object of a screen within a described feature
    /// </summary>
    [Serializable]
    [DataContract]
    public class FeatureObjectVO
    {
        #region Constructors

        /// <summary>
        /// Instantiates the object with default constructor
        /// </summary>
        public FeatureObjectVO(){}

        /// <summary>
        /// Instantiates the object with complete contructor
        /// </summary>
        /// <param name="codeObject">Code of the feature object from database</param>
        /// <param name="className">CLR class name where feature is implemented</param>
        /// <param name="objectName">UI object name within the class</param>
        /// <param name="visible">Should the object be visible?</param>
        /// <param name="enabled">Should the object be enabled?</param>
        public FeatureObjectVO(int codeObject, string className, string objectName, bool? visible, bool? enabled)
        {
            // Visible and Enabled are nullable so that null can mean no setting, distinct from
            // false.
            CodeObject = codeObject;
            ClassName = className;
            ObjectName = objectName;
            Visible = visible;
            Enabled = enabled;
        }

        /// <summary>
        /// Instantiates the object with base constructor
        /// </summary>
        /// <param name="className">CLR class name where feature is implemented</param>
        /// <param name="objectName">UI object name within the class</param>
        /// <param name="visible">Should the object be visible?</param>
        /// <param name="enabled">Should the object be enabled?</param>
        public FeatureObjectVO(string className, string objectName, bool? visible, bool? enabled)
        {
            ClassName = className;
            ObjectName = objectName;
            Visible = visible;
            Enabled = enabled;
        }

        #endregion

        #region Public Properties

        [DataMember]
        public int CodeObject { get; set; }
        [DataMember]
        public string ClassName { get; set; }
        [DataMember]
        public string ObjectName { get; set; }
        [DataMember]
        public bool? Visible { get; set; }
        [DataMember]
        public bool? Enabled { get; set; }

        #endregion
    }

}
