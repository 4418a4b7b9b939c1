/*
 * Holds an application's descriptive fields and converts them to the ApplicationVO shape. The
 * public properties are plain wrappers over private fields, except Type, which is an
 * auto-property. Conversion runs one way, from DTO to VO. ConvertToApplicationVOs maps a list by
 * calling ConvertToApplicationVO on each entry. Neither method reads the instance it is called on,
 * so any ApplicationDTO can serve as the converter.
 */
using MelveRo.Model.DTO.SecurityDTO.User;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationDTO
    {
        #region [ Properties ]

        private long _applicationCode;
        private string _name;
        private string _description;
        private ApplicationWorkflowType _workflowType;
        private int _order;
        private string _xml;
        private string _culture;
        private string _account;
        private string _time;
        private string _scenario;
        private string _entity;
        private string _codGuid;
        private List<ProfileTypeDTO> _userProfileType;
        private ApplicationStateVO _state;

        public long ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        public string Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
        public ApplicationType Type { get; set; }
        public ApplicationWorkflowType WorkflowType { get => _workflowType; set => _workflowType = value; }
        public int Order { get => _order; set => _order = value; }
        public string Xml { get => _xml; set => _xml = value; }
        public string Culture { get => _culture; set => _culture = value; }
        public string Account { get => _account; set => _account = value; }
        public string Time { get => _time; set => _time = value; }
        public string Scenario { get => _scenario; set => _scenario = value; }
        public string Entity { get => _entity; set => _entity = value; }
        public string CodGuid { get => _codGuid; set => _codGuid = value; }
        public List<ProfileTypeDTO> UserProfileType { get => _userProfileType; set => _userProfileType = value; }
        public ApplicationStateVO State { get => _state; set => _state = value; }

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// Starts UserProfileType as an empty list so callers can add profiles without a null
        /// check; the setter can still replace it with null.
        /// </summary>
        public ApplicationDTO()
        {
            this.UserProfileType = new List<ProfileTypeDTO>();
        }

        /// <summary>
        /// True only when Type equals ApplicationType.Consolidation.
        /// </summary>
        public bool IsConsolidationType()
        {
            return Type == ApplicationType.Consolidation;
        }

        #endregion

        /// <summary>
        /// A null list yields a new empty list rather than null. Otherwise each entry is converted
        /// in order, and a null entry throws a NullReferenceException inside
        /// ConvertToApplicationVO.
        /// </summary>
        public List<ApplicationVO> ConvertToApplicationVOs(List<ApplicationDTO> dtoList)
        {
            if (dtoList == null)
            {
                return new List<ApplicationVO>();
            }

            return dtoList.Select(vo => this.ConvertToApplicationVO(vo)).ToList();
        }

        /// <summary>
        /// Copies fields one to one under the VO's names, for example Account to AccountID and
        /// CodGuid to Guid. ApplicationCode is narrowed from long to int by an explicit cast, and
        /// Xml and UserProfileType are not carried into the VO. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public ApplicationVO ConvertToApplicationVO(ApplicationDTO resultAnswer)
        {
            var applicationVO = new ApplicationVO
            {
                Code = (int)resultAnswer.ApplicationCode,
                AccountID = resultAnswer.Account,
                Culture = resultAnswer.Culture,
                Description = resultAnswer.Description,
                EntityID = resultAnswer.Entity,
                Guid = resultAnswer.CodGuid,
                Name = resultAnswer.Name,
                Order = resultAnswer.Order,
                ScenarioID = resultAnswer.Scenario,
                State = resultAnswer.State,
                TimeID = resultAnswer.Time,
                Type = resultAnswer.Type,
                WorkflowType = resultAnswer.WorkflowType
            };
            return applicationVO;
        }
    }
}
