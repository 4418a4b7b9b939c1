/*
 * Process task kinds numbered 0 to 8; None at 0 is the default for unset values.
 */
namespace Torvadex.Torvadex.VO.Workflow
{
    public enum ProcessTaskType
    {
        None = 0,
        Form = 1,
        Report = 2,
        Automatic = 3,
        Formula = 4,
        Hyperlink = 5,
        DataLink =  6,
        DataLoad =  7,
        DataForm =  8
    } 
}
