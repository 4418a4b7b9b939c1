/*
 * Describes how a column of a source application maps to a column of a destination application
 * within a process. Each side is tagged with a bound type, and the two helper methods translate
 * between that type and short string codes.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class ProcessEntityVO
    {

        public int Code { get; set; }

        public int ProcessCode { get; set; }

        public int SourceApplication { get; set; }

        public int DestinationApplication { get; set; }

        public string SourceColumn { get; set; }

        public string DestinationColumn { get; set; }

        public ProcessEntityBoundType SourceType { get; set; }

        public ProcessEntityBoundType DestinationType { get; set; }

        public ProcessEntityVO()
        {
        }

        /// <summary>
        /// Anything other than "sk" or "nm", including null, maps to Attribute. An unknown code
        /// such as "xyz" therefore comes back as "attr" from GetStringFromType.
        /// </summary>
        public ProcessEntityBoundType GetTypeFromString(string type)
        {
            if (type == "sk")
                return ProcessEntityBoundType.Key;
            if (type == "nm")
                return ProcessEntityBoundType.Name;
            return ProcessEntityBoundType.Attribute;
        }

        public string GetStringFromType(ProcessEntityBoundType type)
        {
            if (type == ProcessEntityBoundType.Key)
                return "sk";
            if (type == ProcessEntityBoundType.Name)
                return "nm";
            return "attr";
        }
    }
}
