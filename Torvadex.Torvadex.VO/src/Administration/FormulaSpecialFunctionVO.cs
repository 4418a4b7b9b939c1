using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Describes one function offered by the formula editor. The parameter list is private but
    /// still serialized through DataMember and can only grow through AddParameter.
    /// </summary>
    [DataContract]
    public class FormulaSpecialFunctionVO
    {
        #region Properties

        /// <summary>
        /// Chave única do evento
        /// </summary>
        [DataMember]
        public string Key { get; set; }
        /// <summary>
        /// Nome identificador do texto à ser exibido
        /// </summary>
        [DataMember]
        public string Text { get; set; }
        /// <summary>
        /// MDX gerado automaticamente para interekur o evento
        /// </summary>
        [DataMember]
        public string Expression { get; set; }
        /// <summary>
        /// Nome da função
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Descrição da função
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// Nome que aparece na assinatura do evento
        /// </summary>
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// Indica se a função é compatível com enclosure
        /// </summary>
        [DataMember]
        public bool IsAliveSupported { get; set; }
        /// <summary>
        /// Lista de parametros do evento
        /// </summary>
        [DataMember]
        private List<FormulaSpecialFunctionParameterVO> _parameters = new List<FormulaSpecialFunctionParameterVO>();
        /// <summary>
        /// Total de Parametros da Função
        /// </summary>
        public int CountParameters { get { return _parameters.Count; } }
        /// <summary>
        /// Verifica se a função possui saída
        /// </summary>
        public bool HasOutput
        {
            // True as soon as any parameter is flagged as output. A function with no parameters
            // has no output.
            get
            {
                for (int i = 0; i < CountParameters; i++)
                {
                    if (GetParameter(i).IsOutput)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Total de parâmetros de vários itens
        /// </summary>
        public int CountParametersSeveral
        {
            get
            {
                int count = 0;
                foreach (FormulaSpecialFunctionParameterVO parameter in _parameters)
                {
                    if (parameter.Several)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Verifica se a função possui parâmetros de vários itens
        /// </summary>
        public bool HasParameterSeveral
        {
            get
            {
                foreach (FormulaSpecialFunctionParameterVO parameter in _parameters)
                {
                    if (parameter.Several)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Verifica se a função possui pelo menos um parâmetro de vários itens com ligação
        /// </summary>
        public bool HasParameterSeveralLink
        {
            get
            {
                foreach (FormulaSpecialFunctionParameterVO parameter in _parameters)
                {
                    if (!string.IsNullOrEmpty(parameter.SeveralLink))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Verifica se existe algum parametro que requer a informação de contexto (quadro referência)
        /// </summary>
        public bool IsContextNeeded
        {
            get
            {
                foreach (FormulaSpecialFunctionParameterVO parameter in _parameters)
                {
                    // Any parameter type other than Constant needs the reference context. A
                    // parameter with no types adds nothing, so a function made only of constants
                    // never needs context.
                    foreach (FormulaSpecialFunctionParameterType type in parameter.GetTypes())
                    {
                        if(type != FormulaSpecialFunctionParameterType.Constant)
                            return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialFunctionVO
        /// </summary>
        public FormulaSpecialFunctionVO() { }
        #endregion

        #region Methods
        /// <summary>
        /// Adiciona um parâmetro à função
        /// </summary>
        /// <param name="parameter">Parametro a ser adicionado</param>
        public void AddParameter(FormulaSpecialFunctionParameterVO parameter)
        {
            _parameters.Add(parameter);
        }
        /// <summary>
        /// Carrega um parâmetro pelo seu índice dentro da coleção
        /// </summary>
        /// <param name="index">Índice do parâmetro</param>
        /// <returns>Parâmetro</returns>
        public FormulaSpecialFunctionParameterVO GetParameter(int index)
        {
            // An index at or past the end returns null instead of throwing. A negative index still
            // reaches the list indexer and throws.
            if (_parameters.Count <= index)
                return null;
            return _parameters[index];
        }
        /// <summary>
        /// Carrega o parâmetro de saída
        /// </summary>
        /// <returns>Parâmetro</returns>
        public FormulaSpecialFunctionParameterVO GetParameterOutput()
        {
            foreach (FormulaSpecialFunctionParameterVO parameter in _parameters)
            {
                if (parameter.IsOutput)
                    return parameter;
            }
            return null;
        }
        /// <summary>
        /// Carrega um parâmetro pelo seu nome
        /// </summary>
        /// <param name="key">Nome do parâmetro</param>
        /// <returns>Parâmetro</returns>
        public FormulaSpecialFunctionParameterVO GetParameter(string key)
        {
            // Keys are compared by exact ordinal equality, and the first match wins, so a
            // duplicate key later in the list can never be found.
            for (int i = 0; i < CountParameters; i++)
            {
                FormulaSpecialFunctionParameterVO parameter = GetParameter(i);
                if (parameter.Key == key)
                    return parameter;
            }
            return null;
        }
        /// <summary>
        /// Carrega o código da função
        /// </summary>
        /// <param name="parameterValues">Lista dos valores preenchidos dos parâmetros</param>
        /// <param name="output">Verdadeiro informa que o resultado deve aparecer como atribuição</param>
        /// <returns>Código da função</returns>
        public string GetText(List<string> parameterValues, bool output)
        {
            return GetText(parameterValues, output, false);
        }
        /// <summary>
        /// Carrega o código da função
        /// </summary>
        /// <param name="parameterValues">Lista dos valores preenchidos dos parâmetros</param>
        /// <param name="output">Verdadeiro informa que o resultado deve aparecer como atribuição</param>
        /// <param name="isBuiltIn">Verdadeiro informa que a função é interna, como por exemplo > 0</param>
        /// <returns>Código da função</returns>
        public string GetText(List<string> parameterValues, bool output, bool isBuiltIn)
        {
            // For built-in functions Text is a template with {p0}, {p1}... placeholders, replaced
            // in order. For example, template "{p0} > 0" with ["x"] gives "x > 0". Placeholders
            // with no matching value stay in the text.
            StringBuilder builder = new StringBuilder();
            if (isBuiltIn)
                builder.Append(Text);
            for (int i = 0; i < parameterValues.Count; i++)
            {
                if (isBuiltIn)
                    builder.Replace(string.Format("{{p{0}}}", i), parameterValues[i]);
                else if (i == 0)
                {
                    // In assignment form the first value is the target and the call opens after
                    // it. For example, Text "F" with ["r","a","b"] gives "r = F(a, b)"; without
                    // output it gives "F(r, a, b)".
                    if (output && HasOutput)
                        builder.AppendFormat("{0} = {1}(", parameterValues[i], Text);
                    else
                        builder.AppendFormat("{0}({1}", Text, parameterValues[i]);
                }
                else if (i == 1)
                {
                    // The second value needs no leading comma in assignment form because it is the
                    // first argument inside the parentheses.
                    if (output && HasOutput)
                        builder.AppendFormat("{0}", parameterValues[i]);
                    else
                        builder.AppendFormat(", {0}", parameterValues[i]);
                }
                else
                    builder.AppendFormat(", {0}", parameterValues[i]);
            }

            // Only non-built-in calls get a closing parenthesis; templates carry their own syntax.
            if (!isBuiltIn)
                builder.Append(")");

            return builder.ToString();
        }
        /// <summary>
        /// Carrega a assinatura da função
        /// </summary>
        /// <param name="isOutput">Informa que o resultado deve ser mostrado no sinopse</param>
        /// <param name="isBuiltIn">Verdadeiro informa que a função é interna, como por exemplo > 0</param>
        /// <returns>Assinatura da função</returns>
        public string GetSyntax(bool isOutput, bool isBuiltIn)
        {
            // Built-in functions show their Title as the whole signature.
            if (isBuiltIn)
                return Title;

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < CountParameters; i++)
            {
                FormulaSpecialFunctionParameterVO parameter = GetParameter(i);
                // Output parameters are left out unless isOutput is set. For example, parameters r
                // (output), a, b give "F([a], [b])" when isOutput is false.
                if (isOutput || !parameter.IsOutput)
                {
                    if (builder.Length > 0)
                        builder.Append(", ");
                    builder.AppendFormat("[{0}]", parameter.Name);
                }
            }
            return string.Format("{0}({1})", Text, builder.ToString());
        }
        #endregion
    }
}
