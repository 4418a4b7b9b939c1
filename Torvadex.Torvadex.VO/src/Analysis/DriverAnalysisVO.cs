using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Analysis
{
    /// <summary>
    /// VO that defines a driver analysis.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DriverAnalysisVO
    {
        #region ******** Constants ********
        /// <summary>
        /// Delimitador dos Drivers
        /// </summary>
        public const string DELIMITER_DRIVER = "###";

        /// <summary>
        /// Delimitador das propriedades dos Drivers
        /// </summary>
        public const string DELIMITER_PROPERTY = "|@@|";

        /// <summary>
        /// Delimitador dos Drivers em Expressão Regular
        /// </summary>
        public const string ER_DELIMITER_DRIVER = @"\#\#\#";

        /// <summary>
        /// Delimitador das propriedades dos Drivers em Expressão Regular
        /// </summary>
        public const string ER_DELIMITER_PROPERTY = @"\|\@\@\|";

        /// <summary>
        /// Delimitador das páginas
        /// </summary>
        public const string DELIMITER_PAGES = "!#|#!";

        /// <summary>
        /// Delimitador das propriedades das páginas
        /// </summary>
        public const string DELIMITER_PAGE_PROPERTY = "!@|@!";

        /// <summary>
        /// Delimitador das páginas em Expressão Regular
        /// </summary>
        public const string ER_DELIMITER_PAGES = @"\!\#\|\#\!";

        /// <summary>
        /// Delimitador das propriedades das páginas em Expressão Regular
        /// </summary>
        public const string ER_DELIMITER_PAGE_PROPERTY = @"\!\@\|\@\!";

        /// <summary>
        /// Delimitador dos contextos
        /// </summary>
        public const string DELIMITER_CONTEXT = "#$|$#";

        /// <summary>
        /// Delimitador dos contextos em Expressão Regular
        /// </summary>
        public const string ER_DELIMITER_CONTEXT = @"\#\$\|\$\#";

        /// <summary>
        /// Delimitador das propriedades dos contextos
        /// </summary>
        public const string DELIMITER_CONTEXT_PROPERTY = "#@|@#";

        /// <summary>
        /// Delimitador das propriedades dos contextos em Expressão Regular
        /// </summary>
        public const string ER_DELIMITER_CONTEXT_PROPERTY = @"\#\@\|\@\#";

        /// <summary>
        /// Delimitador de espaços em branco
        /// </summary>
        public const string DELIMITER_WHITE_SPACE = "___";

        #endregion

        #region ******** Properties ********

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public int? Code { get; set; }

        /// <summary>
        /// Código da aplicação
        /// </summary>
        [DataMember]
        public int ApplicationCode { get; set; }

        /// <summary>
        /// User Code
        /// </summary>
        [DataMember]
        public string UserCode { get; set; }

        /// <summary>
        /// Creation Date
        /// </summary>
        [DataMember]
        public DateTime Creation { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Decimals
        /// </summary>
        [DataMember]
        public int? Decimals { get; set; }

        /// <summary>
        /// Can Execute Link
        /// </summary>
        [DataMember]
        public bool CanExecuteDataLink { get; set; }

        /// <summary>
        /// Coleção de links de dados que serão executados caso CanExecuteDataLink seja verdadeiro
        /// </summary>
        [DataMember]
        public List<int> DataLinksExecute { get; set; }

        /// <summary>
        /// Coleção de páginas.
        /// </summary>
        [DataMember]
        public List<DriverAnalysisPageVO> Pages { get; set; }

        /// <summary>
        /// Coleção de descritores de funil.
        /// </summary>
        [DataMember]
        public List<DriverAnalysisContextVO> Drivers { get; set; }

        /// <summary>
        /// Coleção de descritores funil de saída.
        /// </summary>
        [DataMember]
        public List<DriverAnalysisContextVO> Results { get; set; }

        /// <summary>
        /// Código de XML do relatório que será utilizado no report server
        /// </summary>
        [DataMember]
        public int? codXMLReport { get; set; }

        /// <summary>
        /// Url do relatório que será usado no Report Server
        /// </summary>
        [DataMember]
        public string dscReportUrl { get; set; }

        /// <summary>
        /// Auto Execute Data Links
        /// </summary>
        [DataMember]
        public bool AutoExecuteDataLinks { get; set; }

        #endregion

        #region ******** Construtores ********

        /// <summary>
        /// Cria uma instância da classe DriverAnalysisVO.
        /// </summary>
        public DriverAnalysisVO()
        {
            // The collections start empty so callers can add to them at once without null checks.
            // DataContractSerializer does not run constructors, so after deserialization a list is
            // null if it was absent from the payload.
            DataLinksExecute = new List<int>();
            Pages = new List<DriverAnalysisPageVO>();
            Drivers = new List<DriverAnalysisContextVO>();
            Results = new List<DriverAnalysisContextVO>();
            // Data links run automatically only when a caller opts in. A new analysis starts with
            // this off.
            AutoExecuteDataLinks = false;
        }
        #endregion
    }
}
