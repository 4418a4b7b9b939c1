using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    ///<summary>
    /// Value Object class representing an Application.
    ///</summary>
    [System.Serializable(), DataContract()]
    public class ApplicationVO 
    {
        #region atributos

        /// <summary>
        /// DataMember is on private fields, so these field names form the serialized contract.
        /// Renaming a field changes the data it reads and writes.
        /// </summary>
        [DataMember()]
        private int code;

        [DataMember()]
        private string name;

        [DataMember()]
        private string description;

        [DataMember()]
        private ApplicationStateVO state;

        /// <summary>
        /// Tipo da aplilação
        /// </summary>
        [DataMember()]
        private ApplicationType _type;

        /// <summary>
        /// Tipo de workFlow.
        /// </summary>
        [DataMember()]
        private ApplicationWorkflowType _workflowType;

        /// <summary>
        /// Representa a ordem desta aplicação em relação as outras(utilizado na montagem da tree de aplicações no sislog)
        /// </summary>
        [DataMember()]
        private int? _order;

        /// <summary>
        /// Culture code used to show the formdrill dates.
        /// </summary>
        [DataMember()]
        private string _culture;

        /// <summary>
        /// Código da conta para gravar o formdrill no jornal.
        /// </summary>
        [DataMember()]
        private string _accountId;

        /// <summary>
        /// Código do tempo para gravar o formdrill no jornal.
        /// </summary>
        [DataMember()]
        private string _timeId;

        /// <summary>
        /// Código da entidade para gravar o formdrill no jornal.
        /// </summary>
        [DataMember()]
        private string _entityId;

        /// <summary>
        /// Código do cenário para gravar o formdrill no jornal.
        /// </summary>
        [DataMember()]
        private string _scenarioId;

        /// <summary>
        /// ID do framework, usado na chamada dos Webservices.
        /// </summary>
        [DataMember()]
        private string _guid;

        #endregion

        #region propriedades

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public ApplicationStateVO State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Tipo da aplilação
        /// </summary>
        public ApplicationType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Tipo de workFlow.
        /// </summary>
        public ApplicationWorkflowType WorkflowType
        {
            get { return _workflowType; }
            set { _workflowType = value; }
        }

        /// <summary>
        /// Representa a ordem desta aplicação em relação as outras(utilizado na montagem da tree de aplicações no sislog)
        /// </summary>
        public int? Order
        {
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        /// Código da cultura utilizado para exibir as datas do formdrill
        /// </summary>
        public string Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        /// <summary>
        /// Código da conta para gravar o formdrill no jornal.
        /// </summary>
        public string AccountID
        {
            get { return _accountId; }
            set { _accountId = value; }
        }

        /// <summary>
        /// Código do tempo para gravar o formdrill no jornal.
        /// </summary>
        public string TimeID
        {
            get { return _timeId; }
            set { _timeId = value; }
        }

        /// <summary>
        /// Código da entidade para gravar o formdrill no jornal.
        /// </summary>
        public string EntityID
        {
            get { return _entityId; }
            set { _entityId = value; }
        }

        /// <summary>
        /// Código do cenário para gravar o formdrill no jornal.
        /// </summary>
        public string ScenarioID
        {
            get { return _scenarioId; }
            set { _scenarioId = value; }
        }

        /// <summary>
        /// ID do framework, usado na chamada dos Webservices.
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        #endregion

        #region construtores
        /// <summary>
        /// Fields start at their defaults: code 0, strings and state null, and the enums at their
        /// zero values.
        /// </summary>
        public ApplicationVO()
        {
        }

        #endregion

        /// <summary>
        /// Clones this source instance.
        /// </summary>
        /// <returns>This application clone.</returns>
        public ApplicationVO Clone()
        {
            // Returns a new instance with every field copied. Strings and enums are copied by
            // value semantics. State is cloned so the copy does not share it.
            ApplicationVO application = new ApplicationVO();

            application.Code = this.Code;
            application.Description = this.Description;
            application.Name = this.Name;
            // A null State is copied as null.
            application.State = this.State == null ? null : this.State.Clone();
            application.Type = this.Type;
            application.WorkflowType = this.WorkflowType;
            application.Order = this.Order;
            application.Culture = this.Culture;
            application.AccountID = this.AccountID;
            application.TimeID = this.TimeID;
            application.EntityID = this.EntityID;
            application.ScenarioID = this.ScenarioID;
            application.Guid = this.Guid;

            return application;
        }

        #region enumeradores

        /// <summary>
        /// Converte o tipo de aplicação em código.
        /// </summary>
        /// <param name="type">Tipo de aplicação.</param>
        /// <returns>Código da aplicação.</returns>
        public static string ApplicationTypeToCode(ApplicationType type)
        {
            // Stored codes are single letters. Types without a code map to an empty string.
            switch (type)
            {
                case ApplicationType.Planning:
                    return "P";
                case ApplicationType.Consolidation:
                    return "C";
                default:
                    // Reading an empty string back with ApplicationTypeFromCode gives Unknown, so
                    // such values do not round-trip to their original type.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converte o código da aplicação no enum de ApplicationType
        /// </summary>
        /// <param name="type">Código da aplicação.</param>
        /// <returns>Tipo de aplicação.</returns>
        public static ApplicationType ApplicationTypeFromCode(string type)
        {
            // Matching is case-sensitive. Anything other than "P" or "C", including null, gives
            // Unknown.
            switch (type)
            {
                case "P":
                    return ApplicationType.Planning;
                case "C":
                    return ApplicationType.Consolidation;
                default:
                    return ApplicationType.Unknown;
            }
        }

        /// <summary>
        /// Converte o nome do ApplicationType no enum de ApplicationType
        /// </summary>
        /// <param name="typeName">Nome do ApplicationType</param>
        public static ApplicationType ApplicationTypeFromName(string typeName)
        {
            // Matches the enum member names exactly, with case. Other names give Unknown.
            switch (typeName)
            {
                case "Planning":
                    return ApplicationType.Planning;
                case "Consolidation":
                    return ApplicationType.Consolidation;
                default:
                    return ApplicationType.Unknown;
            }
        }

        /// <summary>
        /// Converte o Workflow em código.
        /// </summary>
        /// <param name="type">Tipo de workFlow.</param>
        /// <returns>Código da aplicação.</returns>
        public static string ApplicationWorkflowTypeToCode(ApplicationWorkflowType type)
        {
            // Stored codes are single letters. Unknown and any unmapped value give an empty
            // string.
            switch (type)
            {
                case ApplicationWorkflowType.Workflow:
                    return "W";
                case ApplicationWorkflowType.BPM:
                    return "B";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converte o código da aplicação no enum de ApplicationWorkflowType
        /// </summary>
        /// <param name="type">Código da aplicação.</param>
        /// <returns>Tipo do workflow.</returns>
        public static ApplicationWorkflowType ApplicationWorkflowTypeFromCode(string type)
        {
            // Case-sensitive. Unrecognised codes, including null, give Unknown.
            switch (type)
            {
                case "W":
                    return ApplicationWorkflowType.Workflow;
                case "B":
                    return ApplicationWorkflowType.BPM;
                default:
                    return ApplicationWorkflowType.Unknown;
            }
        }

        #endregion
    }
}
