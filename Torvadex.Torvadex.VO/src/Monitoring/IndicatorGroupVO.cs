/*
 * Holds one indicator group: an integer code, a name, an optional parent code and five action
 * strings, one per colour (blue, green, red, violet, yellow). Every value is stored and returned
 * through a plain property with no checks.
 */
namespace Torvadex.Torvadex.VO.Monitoring
{
    public class IndicatorGroupVO
    {
        private int code;
        private string name;
        /// <summary>
        /// Nullable, so a group can have no parent value. Nothing here checks that a non-null value
        /// matches another group's Code.
        /// </summary>
        private int? parent;
        private string actionBlue;
        private string actionGreen;
        private string actionRed;
        private string actionViolet;
        private string actionYellow;

        public int Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int? Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        public string ActionBlue
        {
            get { return actionBlue; }
            set { actionBlue = value; }
        }
        public string ActionGreen
        {
            get { return actionGreen; }
            set { actionGreen = value; }
        }
        public string ActionRed
        {
            get { return actionRed; }
            set { actionRed = value; }
        }
        public string ActionViolet
        {
            get { return actionViolet; }
            set { actionViolet = value; }
        }
        public string ActionYellow
        {
            get { return actionYellow; }
            set { actionYellow = value; }
        }
    }
}
