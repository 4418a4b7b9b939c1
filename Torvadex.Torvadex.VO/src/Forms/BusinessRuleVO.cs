/*
 * Holds a rule's string Id, Name and Description as a plain mutable object; the empty constructor
 * sets nothing, so all three stay null until assigned.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    public class BusinessRuleVO
    {

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public BusinessRuleVO()
        {
        }

        private string id;
        private string name;
        private string description;
    }
}
