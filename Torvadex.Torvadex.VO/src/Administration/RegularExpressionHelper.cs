/*
 * Declares the partial class RegularExpressionHelper with an empty public parameterless
 * constructor.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    public partial class RegularExpressionHelper
    {
        public RegularExpressionHelper()
        {

        }
    }
}
