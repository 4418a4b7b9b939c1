/*
 * Query naming the load routine to copy by its long code, plus a name string for the copy. Both
 * properties just read and write private fields without checks, so null or empty names are kept.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadRoutineDTO
{
    public class LoadRoutineCloneDTQ : QueryDTO
    {
        #region Fields

        private long _loadRoutineCode;

        private string _name;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Defaults to 0 when not assigned.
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

        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        #endregion Public Properties
    }
}
