/*
 * An operator item with a type. It also converts between the five operator symbols and that type
 * in both directions.
 */
namespace Torvadex.Torvadex.VO.DataWarehouse {

	public class ModelObjectItemOperatorVO : ModelObjectItemVO {
		
		#region Properties

        public ModelObjectItemOperatorType Type {
			get; set;
		}

		#endregion Properties
        
        #region Constructor

        public ModelObjectItemOperatorVO(ModelObjectItemVO parent)
            : base(parent) {
		}

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Uses exact, case- and space-sensitive matching, so any other text, including null or "
        /// +", gives Unknow. Because it is static and takes a parameter, it sits beside
        /// object.GetType(). Call it through the class name: ModelObjectItemOperatorVO.GetType("^")
        /// gives Power.
        /// </summary>
        public static ModelObjectItemOperatorType GetType(string operatorText) {
            if (operatorText == "+")
                return ModelObjectItemOperatorType.Plus;
            if (operatorText == "-")
                return ModelObjectItemOperatorType.Minus;
            if (operatorText == "*")
                return ModelObjectItemOperatorType.Mult;
            if (operatorText == "/")
                return ModelObjectItemOperatorType.Division;
            if (operatorText == "^")
                return ModelObjectItemOperatorType.Power;
            return ModelObjectItemOperatorType.Unknow;
        }

        /// <summary>
        /// This is the inverse of GetType: GetTypeText after GetType("/") gives "/" back. Unknow or
        /// any unlisted value gives an empty string.
        /// </summary>
        public string GetTypeText() {
            if (Type == ModelObjectItemOperatorType.Plus)
                return "+";
            if (Type == ModelObjectItemOperatorType.Minus)
                return "-";
            if (Type == ModelObjectItemOperatorType.Mult)
                return "*";
            if (Type == ModelObjectItemOperatorType.Division)
                return "/";
            if (Type == ModelObjectItemOperatorType.Power)
                return "^";
            return string.Empty;
        }
        
        #endregion Methods
	}
}
