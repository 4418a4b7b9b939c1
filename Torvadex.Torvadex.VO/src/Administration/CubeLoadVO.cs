namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Este VO estava sendo criado de forma repetida cada vez que era necessário mandá-lo para o GestorAdm.
    /// </summary>
    public class CubeLoadVO
    {
        /// <summary>
        /// Zero by default; nothing here enforces a valid scenario or time.
        /// </summary>
        private int scenario = 0;
        private int time = 0;
        private bool approved = false;

        public int Scenario
        {
            get { return scenario; }
            set { scenario = value; }
        }

        public int Time
        {
            get { return time; }
            set { time = value; }
        }

        public bool Approved
        {
            get { return approved; }
            set { approved = value; }
        }
    }
}
