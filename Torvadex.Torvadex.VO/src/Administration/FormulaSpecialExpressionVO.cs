namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Expressao
    /// </summary>
    public class FormulaSpecialExpressionVO
    {
        /// <summary>
        /// Código da Expressão
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Texto da Expressão
        /// </summary>
        public string Text { get; set; }
    }
}
