using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe que armazena o parâmetro real de uma Função Especial
    /// também chamado de "DISPLAY NAME", pois é o nome que aparecerá
    /// na tela de codificação.
    /// 
    /// Os DataTables, as Dimensoes, são Objetos que podem ser 
    /// utilizados dentro do Form Block
    /// </summary>
    [DataContract]
    public class FormulaSpecialFunctionParameterVO
    {
        /// <summary>
        /// A chave do parâmetro será sempre um sequencial de acordo
        /// com a aplicação
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Nome do Parâmetro (será exibido na Janela de Codificação)
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Descrição do Parâmetro (será exibido na Janela de Codificação)
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        
        /// <summary>
        /// Indica se o parâmetro é múltiplo.
        /// </summary>
        [DataMember]
        public bool Several { get; set; }

        /// <summary>
        /// Vínculo do parâmetro múltiplo.
        /// </summary>
        [DataMember]
        public string SeveralLink { get; set; }
 
        /// <summary>
        /// É parâmetro de RETORNO da Função?
        /// </summary>
        [DataMember]
        public bool IsOutput { get; set; }

        /// <summary>
        /// Valor Opcional?
        /// </summary>
        [DataMember]
        public bool Optional { get; set; }

        /// <summary>
        /// Bloco que será (ou não) considerado na Função?
        /// </summary>
        [DataMember]
        public bool Block { get; set; }

        /// <summary>
        /// Retorna os tipos de acordo com o parâmetro em questão.
        /// </summary>
        [DataMember]
        private List<FormulaSpecialFunctionParameterType> _types = new List<FormulaSpecialFunctionParameterType>();

        /// <summary>
        /// Total de Tipos
        /// </summary>
        /// <returns></returns>
        public int CountTypes
        {
            get
            {
                return this._types.Count;
            }
        }

        /// <summary>
        /// Retorna se o Tipo no parâmetro indica que é GLOBAL?
        /// 
        /// FormulaSpecialFunctionParameterType.Application
        /// FormulaSpecialFunctionParameterType.DataTableOnly
        /// </summary>
        public bool IsGlobal
        {
            get
            {
                // A parameter is global when either the Application type or the DataTableOnly type
                // is among its types, no matter what other types it has.
                return this._types.Contains(FormulaSpecialFunctionParameterType.Application) ||
                       this._types.Contains(FormulaSpecialFunctionParameterType.DataTableOnly);
            }
        }

        /// <summary>
        /// Add um tipo no parâmetro
        /// </summary>
        /// <param name="type"></param>
        public void AddType(FormulaSpecialFunctionParameterType type)
        {
            // Duplicates are not checked, so the same type added twice is counted twice by
            // CountTypes.
            this._types.Add(type);
        }

        /// <summary>
        /// Retorna um tipo de acordo com a lista de tipos
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public FormulaSpecialFunctionParameterType GetType(int index)
        {
            // This overload takes an index and is separate from object.GetType(). The index must
            // be from 0 to CountTypes - 1, otherwise the list throws.
            return this._types[index];
        }

        /// <summary>
        /// Indica se o TIPO informado existe no parâmetro
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool ContainsType(FormulaSpecialFunctionParameterType type)
        {
            return this._types.Contains(type);
        }

        /// <summary>
        /// Retorna a lista de tipos
        /// </summary>
        /// <returns></returns>
        public List<FormulaSpecialFunctionParameterType> GetTypes()
        {
            // A copy is returned so callers cannot change the parameter's types except through
            // AddType.
            List<FormulaSpecialFunctionParameterType> types = new List<FormulaSpecialFunctionParameterType>();

            foreach (FormulaSpecialFunctionParameterType type in this._types)
            {
                types.Add(type);
            }

            return types;
        }
    }
}
