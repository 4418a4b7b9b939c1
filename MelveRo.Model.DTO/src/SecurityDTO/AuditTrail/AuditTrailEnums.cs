namespace MelveRo.Model.DTO.SecurityDTO.AuditTrail
{
    /// <summary>
    /// {AuditTrailActionType} is enumeration
    /// This constant semantically represents an audit trail action type in database
    /// </summary>
    public enum AuditTrailActionType : ushort
    {
        /// <summary>
        /// The ushort base keeps every value within 0 through 65535; numbers are explicit so
        /// reordering names keeps them stable.
        /// </summary>
        None            = 0,
        Insert          = 1,
        Create          = 2,
        Update          = 3,
        Remove          = 4,
        Delete          = 5,
        Import          = 6,
        Export          = 7,
        Enter           = 8,
        Leave           = 9,
        Block           = 10,
        Execute         = 11,
        Send            = 12,
    }

    /// <summary>
    /// {AuditTrailInformationType} is enumeration
    /// This constant semantically represents an audit trail Information type in database
    /// </summary>
    public enum AuditTrailInformationType : ushort
    {
        /// <summary>
        /// There is no zero member, so a default-initialized value is not a valid information type.
        /// </summary>
        User            = 1,
        Group           = 2,
        Role            = 3,
        Feature         = 4,
        Login           = 5,
        Profile         = 6,
        Permission      = 7,
        Impersonate     = 8,
        Application     = 9,
        Object          = 10,
        Logout          = 11,
        OwnerShip       = 12,
        Service         = 13,
        Email           = 14,
        Password        = 15,
    }
}
