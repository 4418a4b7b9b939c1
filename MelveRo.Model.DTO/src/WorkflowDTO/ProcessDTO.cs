namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// {WorkflowProcessItemType} is enumeration
    /// Represents a process item type
    /// Sequence < 10
    //Role < 15
    //Start < 20
    //End < 30
    //Task between 40 and 49
    //Conditional < 50
    //Join <60
    //Split <70
    //SubProcess <80
    //Connection <99
    /// </summary>
    public enum WorkflowProcessItemType
    {
        /// <summary>
        /// Each type takes the base value of its band; a subtype within a band keeps values below
        /// the next band's base, so Task variants stay in 40 through 49.
        /// </summary>
        None                        = 0,
        Sequence                    = 10,
        Role                        = 15,
        Start                       = 20,
        End                         = 30,
        Task                        = 40,
        Conditional                 = 50,
        Join                        = 60,
        Split                       = 70,
        SubProcess                  = 80,
        Connection                  = 99
    }

    public enum WorkflowProcessStarterTriggerType
    {
        /// <summary>
        /// Delete is zero, so an unset trigger reads as Delete.
        /// </summary>
        Delete                      = 0,
        Insert                      = 1,
        Update = 2
    }

    public enum WorkflowProcessViewType
    {
        /// <summary>
        /// Implicit numbering makes Unknown 0, the default.
        /// </summary>
        Unknown,
        View,
        Edit,
    }
}
