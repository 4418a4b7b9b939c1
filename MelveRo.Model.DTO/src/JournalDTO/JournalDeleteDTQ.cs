/*
 * Query identifying one journal by a long code. The property is a plain wrapper over its private
 * field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.JournalDTO
{
    public class JournalDeleteDTQ : QueryDTO
    {
        #region Fields

        private long _journalCode;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Returns 0 when never set.
        /// </summary>
        public long JournalCode
        {
            get
            {
                return this._journalCode;
            }

            set
            {
                this._journalCode = value;
            }
        }

        #endregion Public Properties
    }
}
