namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Um item de referência de uma aplicação de um par de aplicação-dimensão-membro
    /// </summary>
    public class FormulaSpecialItemApplicationDimensionMemberVO : FormulaSpecialItemVO
    {
        #region Fields
        /// <summary>
        /// Dimension
        /// </summary>
        private DimensionVO _dimension;
        /// <summary>
        /// Hierarchy
        /// </summary>
        private HierarchyVO _hierarchy;
        /// <summary>
        /// Member
        /// </summary>
        private MemberVO _member;
        /// <summary>
        /// Verdadeiro se o membro selecionado é um atributo (também conhecido como datamember)
        /// </summary>
        private bool _isDataMember;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Dimension
        /// </summary>
        public DimensionVO Dimension
        {
            get
            {
                return _dimension;
            }
        }
        /// <summary>
        /// Hierarchy
        /// </summary>
        public HierarchyVO Hierarchy
        {
            get
            {
                return _hierarchy;
            }
        }
        /// <summary>
        /// Member
        /// </summary>
        public MemberVO Member
        {
            get
            {
                return _member;
            }
        }
        /// <summary>
        /// Verdadeiro se o membro selecionado é um atributo (também conhecido como datamember)
        /// </summary>
        public bool IsDataMember
        {
            get
            {
                return _isDataMember;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma instância de FormulaSpecialItemApplicationDimensionMemberVO
        /// </summary>
        /// <param name="parent">Container pai</param>
        /// <param name="dimension">Dimension</param>
        /// <param name="hierarchy">Hierarchy</param>
        /// <param name="member">Member</param>
        /// <param name="isDataMember">Verdadeiro se o membro selecionado é um atributo (também conhecido como datamember)</param>
        public FormulaSpecialItemApplicationDimensionMemberVO(FormulaSpecialBlockVO parent, DimensionVO dimension, HierarchyVO hierarchy, MemberVO member, bool isDataMember)
            : base(parent)
        {
            _dimension = dimension;
            _hierarchy = hierarchy;
            _member = member;
            _isDataMember = isDataMember;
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
            return new FormulaSpecialItemApplicationDimensionMemberVO(parent, Dimension, Hierarchy, Member, IsDataMember);
        }
        /// <summary>
        /// Carrega o texto da fórmula referente ao item
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Texto da fórmula</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            return GetUniqueID();
        }
        /// <summary>
        /// Carrega o texto da fórmula referente ao item
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Texto da fórmula</returns>
        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetUniqueID();
        }
        /// <summary>
        /// Carrega o identificador do item
        /// </summary>
        /// <returns>Identificador</returns>
        public string GetUniqueID()
        {
            // The last flag is false only for account dimensions. Data members use the data-member
            // form of the id.
            if (!IsDataMember)
                return Member.GenerateUniqueIdShorter(Dimension, Hierarchy, !Dimension.isAccount());
            else
                return Member.GenerateUniqueIdDataMemberShorter(Dimension, Hierarchy, !Dimension.isAccount());
        }
        /// <summary>
        /// Carrega o id de formula do item
        /// </summary>
        /// <param name="applicationCode">Código da aplicação</param>
        /// <returns>Id de formula</returns>
        public string GetFormulaId(int applicationCode)
        {
            // Shape is "[app.dim].[hierarchy].[member]", with ".DATAMEMBER" appended for data
            // members.
            return string.Format("[{0}.{1}].[{2}].[{3}]{4}", applicationCode, Dimension.getId(), Hierarchy.Code, Member.Id, IsDataMember ? ".DATAMEMBER" : string.Empty);
        }
        #endregion Members
    }
}
