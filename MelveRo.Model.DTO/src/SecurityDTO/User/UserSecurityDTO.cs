namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// {UserSecurityCreateOrGetResultType} is enumeration
    /// </summary>
    public enum UserSecurityCreateOrGetResultType
    {
        /// <summary>
        /// Implicit numbering gives Ok the value 0, which is also the default result.
        /// </summary>
        Ok,

        EmailClaim,

        LoginClaim,

        License,

        Create
    }

    /// <summary>
    /// {SecurityUserTransferType} is enumeration
    /// </summary>
    public enum SecurityUserTransferType
    {
        /// <summary>
        /// Starts at 1, so Replace is 2 and zero is not a named transfer type.
        /// </summary>
        Add = 1,

        Replace
    }
}
