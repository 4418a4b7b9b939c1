namespace Torvadex.Torvadex.VO.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// VO que armazena as opções utilizadas para o processo de geração do arquivo.
    /// </summary>
    [DataContract]
    public class MultiFormOptionVO
    {
        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public MultiFormOptionVO()
        {
            // These defaults apply only when the constructor runs. DataContract deserialization
            // skips constructors, so members missing from the payload end up as false or null, not
            // as these values.
            this.Notes = true;
            this.HideRepeatedMembers = true;
            this.HideRepeatedMembersShowFirstMember = true;
            this.Indent = MultiFormIndentType.Relative;
            this.IndentCustom = string.Empty;
            this.KeepReferences = true;
            this.ShowDataMember = false;
            this.TrackChanges = true;
            this.ReadOnly = false;
            this.IsYearToDate = false;
            this.KeepAlignment = false;
            this.ApplyCellColorFormat = true;
            this.DisableCellsFormat = false;
            this.ExecuteAutoLogin = false;
            // Starts as an empty dictionary so that GetEventValue can look up a key without a null
            // check.
            this.Events = new Dictionary<MultiFormExcelEventsType, string>();
            this.FullLoadAfterSave = false;
            this.CellAutomaticIdentify = false;
            this.BlockHeadersFromEditing = false;
        }

        #region Propriedades

        #region Publico

        /// <summary>
        /// Identifica se o conteúdo do arquivo deverá ser preenchido com elementos de anotação
        /// (células Read-Only) ou acrescentado como Comment do Excel.
        /// Essa propriedade irá determinar se a geração do resultado irá manter campos que
        /// são considerados como anotação.
        /// </summary>
        [DataMember]
        public bool Notes { get; set; }

        /// <summary>
        /// Identifica se o conteúdo que está se repetindo na coluna, por exemplo, a coluna
        /// "Ativo", ou "Pai", deverão ser exibidos quando não mudar.
        /// Caso mude de valor, deve exibir.
        /// </summary>
        [DataMember]
        public bool HideRepeatedMembers { get; set; }

        /// <summary>
        /// Se HideRepeatedMembers estiver ativo, essa flag ativa permite mostrar o primeiro
        /// membro do filho, e as células subsequentes (do agrupamento em questão) serão
        /// ocultas.
        /// </summary>
        [DataMember]
        public bool HideRepeatedMembersShowFirstMember { get; set; }

        /// <summary>
        /// Identcação dos membros na Coluna?
        /// </summary>
        [DataMember]
        public MultiFormIndentType Indent { get; set; }

        /// <summary>
        /// Identcação Customizada por nível de membro na hierarquia da coluna.
        /// Ex: C2: identa o primeiro filho em duas colunas a partir da coluna inicial para cada dimensão.
        /// </summary>
        [DataMember]
        public string IndentCustom { get; set; }

        /// <summary>
        /// Mantêm referências de fontes originadas pelo multiform?
        /// Se a origem for EXCEL_SOURCE e os dados de origem forem removidos
        /// então a criação do XML seria inconsistente, ao invés de gerar uma exception
        /// mantemos na sessão MOLAP o datsource tratado.
        /// </summary>
        [DataMember]
        public bool KeepReferences { get; set; }

        /// <summary>
        /// Exibir as tabelas, membros e combinações consolidadas que foram utilizadas, como referência, na montagem do formulário? 
        /// </summary>
        [DataMember]
        public bool ShowDataMember { get; set; }

        /// <summary>
        /// Controla se o MultiForm deverá salvar em aberto a sessão de geração que ficará sempre.
        /// associada ao usuário e determinará a funcionalidade de editar/salvar um formulário.
        /// Obs:
        /// Sessões do Excel devem ser únicas por usuário, pois o usuário deverá ter condições
        /// de alterar o formulário e salvar de diferentes paginas do Torvadex.
        /// Ambiente Windows.
        /// </summary>
        [DataMember]
        public bool TrackChanges { get; set; }

        /// <summary>
        /// Controla se o formulário deverá ser ou não somente leitura.
        /// </summary>
        [DataMember]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Se ativo força a exibição do YTD na primeira invocação do MultiFormVO que contém
        /// datsets do Year to Date.
        /// </summary>
        [DataMember]
        public bool IsYearToDate { get; set; }

        /// <summary>
        /// Manter o alinhamento, seja ele horizontal ou vertical, do arquivo exportado? 
        /// </summary>
        [DataMember]
        public bool KeepAlignment { get; set; }

        /// <summary>
        /// Aplicar a a cor de fundo das células de acordo com as configurações definidas no Torvadex? 
        /// </summary>
        [DataMember]
        public bool ApplyCellColorFormat { get; set; }

        /// <summary>
        /// Controla se os elementos de renderização estão desabilitados ("Read-Only") ou não.
        /// </summary>
        [DataMember]
        public bool DisableCellsFormat { get; set; }

        /// <summary>
        /// Auto-login? Utilizado apenas internamente pelo Torvadex
        /// </summary>
        [DataMember]
        public bool ExecuteAutoLogin { get; set; }

        #endregion

        #region Controle

        /// <summary>
        /// Coleção de eventos que podem ser configurados para execução no Excel/VBA. Estes pontos de programação são atribuídos a células e sua execução será
        /// na abertura do workbook, fechamento, save, entre outros. A chave identifica o tipo do evento executado (MultiFormExcelEventsType)
        /// </summary>
        [DataMember]
        public Dictionary<MultiFormExcelEventsType, string> Events { get; set; }

        /// <summary>
        /// Identifica se o Multiform deverá executar a primeira query do datasource sem filtro de cubo ou não.
        /// Obs.: Atualmente Grids e Pivot tables são os únicos módulos  que 
        /// reaproveitam a cache da primeira requisição.
        /// </summary>
        [DataMember]
        public bool FullLoadAfterSave { get; set; }

        /// <summary>
        /// Apesar de que a geração do Multiform via Herança ser uma especialização do Pivot Table com
        /// recursos de reescrita de cabeçalhos, essa flag trará a opção de que deseja-se executar uma
        /// determinação automarca da origem do eixo de colunas, com base na coluna com o maior número de
        /// estruturas únicas. Isso pode ser necessário, pois é possível ter um grid com N linhas.
        /// Setando essa flag, identifica-se a origem da coluna (tabela mais a esquerda ou linha mais acima.)
        /// </summary>
        [DataMember]
        public bool CellAutomaticIdentify { get; set; }

        /// <summary>
        /// Permitir ou não a edição dos cabeçalhos, incluindo as validações das células do cabeçalho?
        /// </summary>
        [DataMember]
        public bool BlockHeadersFromEditing { get; set; }
        #endregion
        #endregion

        #region Funções

        #region Publico

       
        /// <summary>
        /// Retorna o script de evento do tipo informado
        /// </summary>
        /// <param name="excelEvent">Tipo do evento</param>
        /// <returns>Script</returns>
        public string GetEventValue(MultiFormExcelEventsType excelEvent)
        {
            // A missing event gives an empty string, not null. Events must not be null, which
            // deserialization can leave it as.
            if (Events.ContainsKey(excelEvent))
            {
                return Events[excelEvent];
            }

            return string.Empty;
        }

        #endregion
        #endregion
    }
}
