/*
 * Query object with an application code, a member unique id and a YearUniqueID flag, each stored
 * in a private field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateTimeYearDTQ : QueryDTO
    {
        #region [ Campos ]
        private long _applicationCode;
        private string _memberUniqueId;
        private bool _yearUniqueID;
        #endregion [ Campos ]

        #region [ Propriedades ]
        public long ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        /// <summary>
        /// The public name ChildMemberUniqueID reads and writes the field _memberUniqueId; the
        /// names differ but refer to the same value.
        /// </summary>
        public string ChildMemberUniqueID
        {
            get { return _memberUniqueId; }
            set { _memberUniqueId = value; }
        }

        public bool YearUniqueID
        {
            get { return _yearUniqueID; }
            set { _yearUniqueID = value; }
        }
        #endregion
    }
}
