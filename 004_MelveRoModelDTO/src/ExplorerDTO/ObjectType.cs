namespace MelveRo.Model.DTO.ExplorerDTO
{
    /// <summary>
    /// Kind of an explorer object. Unknown is 0, the value of a type left unset.
    /// </summary>
    public enum ObjectType
    {
        Unknown = 0,
        Folder = 1,
        Form = 2,
        DataForm = 3,
        Report = 4,
        Dashboard = 5,
        Process = 6,
        DataTable = 7,
        DataLoad = 8,
        Worksheet = 9
    }
}
