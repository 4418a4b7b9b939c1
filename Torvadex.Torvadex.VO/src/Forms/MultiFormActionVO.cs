using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Classe VO que representa uma ação de um Formulário
    /// </summary>
    [DataContract]
    public class MultiFormActionVO
    {
        #region Propriedades

        #region Valores fixos

        /// <summary>
        /// Separator placed between context entries by SerializeContext and split on by
        /// DeserializeContext. An entry that itself contains this sequence will not round-trip: it
        /// comes back as two or more entries.
        /// </summary>
        private const string DELIMITER_CONTEXT = "<@>";

        #endregion

        #region Public

        /// <summary>
        /// Tipo da ação.
        /// </summary>
        [DataMember]
        public MultiFormActionType Type { get; set; }

        /// <summary>
        /// Linha em que deve ser executada a ação.
        /// </summary>
        [DataMember]
        public int Row { get; set; }

        /// <summary>
        /// Coluna em que deve ser executada a ação.
        /// </summary>
        [DataMember]
        public int Column { get; set; }

        /// <summary>
        /// Última linha do range em que deve ser executada a ação.
        /// </summary>
        [DataMember]
        public int RowLast { get; set; }

        /// <summary>
        /// Última coluna do range em que deve ser executada a ação.
        /// </summary>
        [DataMember]
        public int ColumnLast { get; set; }

        /// <summary>
        /// Código da dimensão sobre a qual deve ser executada a ação.
        /// </summary>
        [DataMember]
        public string DimensionCode { get; set; }

        /// <summary>
        /// Identificador único do membro sobre o qual deve ser executada a ação.
        /// </summary>
        [DataMember]
        public string MemberUniqueID { get; set; }

        /// <summary>
        /// Código do atributo sobre o qual deve ser executada a ação.
        /// </summary>
        [DataMember]
        public string AttributeCode { get; set; }

        /// <summary>
        /// Valor do atributo sobre o qual deve ser executada a ação.
        /// </summary>
        [DataMember]
        public string AttributeValue { get; set; }

        /// <summary>
        /// Filtro.
        /// </summary>
        [DataMember]
        public FormFilterVO Filter { get; set; }

        /// <summary>
        /// Código da ação sobre a dimensão.
        /// </summary>
        [DataMember]
        public string DimensionActionCode { get; set; }

        /// <summary>
        /// Objeto FormVO que representa o Form que deverá ser usado na ação.
        /// </summary>
        [DataMember]
        public FormVO Form { get; set; }

        /// <summary>
        /// Valor que deve ser usado na ação.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Contextos encapsulados pela action
        /// </summary>
        [DataMember]
        public List<string> Context { get; set; }

        #endregion

        #endregion

        #region Funções

        #region Public

        /// <summary>
        /// Realiza a serialização do contexto
        /// </summary>
        /// <param name="context">Contexto</param>
        /// <returns></returns>
        public static string SerializeContext(List<string> context)
        {
            // A null list serializes to an empty string, and DeserializeContext turns an empty
            // string back into null. So null round-trips as null.
            if (context == null)
            {
                return string.Empty;
            }

            // An empty list also yields an empty string, so it comes back as null rather than as
            // an empty list.
            StringBuilder sb = new StringBuilder();
            foreach (string data in context)
            {
                // The delimiter is written only when the builder already has text. Leading empty
                // entries therefore add no delimiter: ["", "a"] becomes "a" and comes back as
                // ["a"].
                if (sb.Length > 0)
                {
                    sb.Append(DELIMITER_CONTEXT);
                }

                // Null entries append nothing, so they come back as empty strings.
                sb.Append(data);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Realiza a deserialização do contexto
        /// </summary>
        /// <param name="data">Contexto serializado</param>
        /// <returns></returns>
        public static List<string> DeserializeContext(string data)
        {
            // Null and empty input both give null, not an empty list; callers must check for null.
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            List<string> contexts = new List<string>();

            // StringSplitOptions.None keeps empty pieces. For example, "a<@><@>b" gives ["a", "",
            // "b"] and "a<@>" gives ["a", ""].
            string[] context = data.Split(new string[] { DELIMITER_CONTEXT }, System.StringSplitOptions.None);

            contexts.AddRange(context);

            return contexts;
        }

        #endregion

        #endregion
    }
}
