/*
 * Query pointing at one load routine through a long code held in a private field, with no checks.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadRoutineDTO
{
    public class LoadRoutineDeleteDTQ : QueryDTO
    {
        #region Fields

        private long _loadRoutineCode;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Zero unless explicitly set.
        /// </summary>
        public long LoadRoutineCode
        {
            get
            {
                return this._loadRoutineCode;
            }

            set
            {
                this._loadRoutineCode = value;
            }
        }

        #endregion Public Properties
    }
}
