/*
 * Query naming a source journal by its long code, plus a name string for the clone. Both
 * properties only read and write private backing fields, with no checks, so null or empty names
 * pass through unchanged.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.JournalDTO
{
    public class JournalCloneDTQ : QueryDTO
    {
        #region Fields

        private long _journalCode;

        private string _name;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Reads 0 until assigned, because long is a value type.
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
