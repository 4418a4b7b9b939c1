/*
 * Query pointing at one journal template through a long code held in a private field, with no
 * checks on the value.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.JournalDTO
{
    public class JournalTemplateDeleteDTQ : QueryDTO
    {
        #region Fields

        private long _journalTemplateCode;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Zero unless explicitly set.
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

        #endregion Public Properties
    }
}
