namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena os arquivos gerados pelos MultiForms 
    /// O MultiFormExcelType determina o tipo do arquivo.
    /// </summary>
    [DataContract]
    public class MultiFormExcelVO
    {
        #region Propriedades

        #region Publico

        /// <summary>
        /// Código do arquivo
        /// </summary>
        [DataMember]
        public int? Code { get; set; }

        /// <summary>
        /// Código do MultiFormVO que gerou o arquivo.
        /// </summary>
        [DataMember]
        public int? MultiFormCode { get; set; }

        /// <summary>
        /// Enumerador que identifica o tipo do arquivo.
        /// </summary>
        [DataMember]
        public MultiFormExcelType Type { get; set; }

        /// <summary>
        /// Código do arquivo pai. Utilizado quando um objeto é desmembrado em vários arquivos
        /// (caso o formulário gere multiplos arquivos xls da mesma saida)
        /// </summary>
        [DataMember]
        public int? ParentCode { get; set; }

        /// <summary>
        /// Código da Aplicação em que o arquivo foi gerado.
        /// </summary>
        [DataMember]
        public int ApplicationCode { get; set; }

        /// <summary>
        /// Nome do arquivo. Derivado do MultiFormVO, Ex: Arquivo da MultiForm.Name + "Log" + MultiFormExcelType.Log;
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Descrição do arquivo.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Objeto do MultiFormVO que gerou o arquivo, com dados de Datasets.
        /// Quando a flag KeepReferences estiver ativa, esse campo estará preenchido.
        /// </summary>
        [DataMember]
        public MultiFormVO MultiForm { get; set; }

        /// <summary>
        /// Conteúdo binário do arquivo.
        /// </summary>
        [DataMember]
        public List<byte> Workbook { get; set; }

        /// <summary>
        /// XML que representa o conteúdo do arquivo. Esse campo está preenchido mesmo após a geração do MultiFormExcelVO.Workbook.
        /// Utilizado para exibir os tabelas do arquivo atual em uma workstation do Torvadex via JQGrid.
        /// </summary>
        [DataMember]
        public XMLVO XML { get; set; }

        /// <summary>
        /// Lista dos arquivos filhos. Cada MultiFormVO gera um arquivo principal para ele, porém, ele pode gerar
        /// arquivos auxiliares para cada tabela que ele gera (caso a flag EXCEL_TYPE_OPTION_1 ou EXCEL_TYPE_OPTION_2 esteja ativa).
        /// </summary>
        public List<MultiFormExcelVO> Children { get; set; }

        #endregion
        #endregion

        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public MultiFormExcelVO()
        {
            // Starts with an empty list. Children has no DataMember, so it is not carried by
            // DataContract serialization and is empty after a round trip through it.
            Children = new List<MultiFormExcelVO>();
        }
    }
}
