/*
 * Holds the inputs for copying a scenario: the application code, the source's unique id, and the
 * name for the copy.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioCopyDTQ : QueryDTO
    {
        long _applicationCode;
        string _sourceUniqueID;
        string _name;

        public long ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        /// <summary>
        /// The source is identified by a string unique id, not by a numeric code.
        /// </summary>
        public string SourceUniqueID { get => _sourceUniqueID; set => _sourceUniqueID = value; }
        public string Name { get => _name; set => _name = value; }
    }
}
