using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Data Link Data Transfer Object
    /// </summary>
    public class DataLinkVO
    {
        /// <summary>
        /// Gets or sets <see cref="Code"/>
        /// </summary>
        public int? Code { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="Id"/>
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets <see cref="ApplicationCode"/>
        /// </summary>
        public int ApplicationCode { get; set; }

        /// <summary>
        /// Gets or sets <see cref="IsDirectAccess"/>
        /// </summary>
        public bool IsDirectAccess { get; set; }

        /// <summary>
        /// Gets or sets <see cref="Source"/>
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets <see cref="User"/>
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Gets or sets <see cref="Password"/>
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets <see cref="Name"/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets <see cref="Description"/>
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets <see cref="ApplicationSourceCode"/>
        /// </summary>
        public int ApplicationSourceCode { get; set; }

        /// <summary>
        /// Gets or sets <see cref="IsDatabaseAccess"/>
        /// </summary>
        public bool IsDatabaseAccess { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensions"/>
        /// </summary>
        public List<DataLinkDimensionVO> DataLinkDimensions { get; set; } = new List<DataLinkDimensionVO>();
        
        /// <summary>
        /// Gets or sets a value determining which scenario for a datalink. Over access or Data Copy.
        /// </summary>
        public DataLinkScenarioType DataLinkScenarioType { get; set; }
        
        /// <summary>
        /// Gets or sets a value determining if the link can be automatically executed when data is saved.
        /// </summary>
        public bool IsAutoExecutable { get;  set; }
        
        
    }
}
