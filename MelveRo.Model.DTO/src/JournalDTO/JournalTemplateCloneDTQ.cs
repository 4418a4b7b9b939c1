/*
 * Query naming a source journal template by its long code, plus a name string for the copy. Both
 * properties only read and write their private fields, with no validation, so null or empty names
 * are kept as given.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.JournalDTO
{
    public class JournalTemplateCloneDTQ : QueryDTO
    {
        #region Fields

        private long _journalTemplateCode;

        private string _name;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Defaults to 0 when not assigned.
        /// </summary>
        public long JournalTemplateCode
        {
            get
            {
                return this._journalTemplateCode;
            }

            set
            {
                this._journalTemplateCode = value;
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
