namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Um item de referência de aplicação
    /// </summary>
    public class FormulaSpecialItemApplicationVO : FormulaSpecialItemVO
    {
        #region Fields
        /// <summary>
        /// Aplicação
        /// </summary>
        private ApplicationVO _application;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Aplicação
        /// </summary>
        public ApplicationVO Application
        {
            get
            {
                return _application;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma instância de FormulaSpecialItemApplicationVO
        /// </summary>
        /// <param name="parent">Container pai</param>
        /// <param name="application">Aplicação</param>
        public FormulaSpecialItemApplicationVO(FormulaSpecialBlockVO parent, ApplicationVO application)
            : base(parent)
        {
            _application = application;
        }
        #endregion Constructors

        #region Members
        /// <summary>
        /// Clona a instância atual de FormulaSpecialItemVO
        /// </summary>
        /// <param name="parent">Container pai</param>
        /// <returns>O item clonado</returns>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemApplicationVO(parent, Application);
        }
        /// <summary>
        /// Carrega o texto da fórmula referente ao item
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Texto da fórmula</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            // Both text forms are the application name in square brackets, with no escaping.
            return "[" + Application.Name + "]";
        }
        /// <summary>
        /// Carrega o texto da fórmula referente ao item
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Texto da fórmula</returns>
        public override string GetTextHighLevel(CubeVO cube)
        {
            return "[" + Application.Name + "]";
        }
        #endregion Members
    }
}
