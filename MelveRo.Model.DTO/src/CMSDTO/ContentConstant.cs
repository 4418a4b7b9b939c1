/*
 * Holds one string constant, NAME_HOME, in a static class.
 */
namespace MelveRo.Model.DTO.CMSDTO
{
    public static class ContentConstant
    {

        #region Names
        public const string NAME_HOME = "home";

        #endregion

    }
}
