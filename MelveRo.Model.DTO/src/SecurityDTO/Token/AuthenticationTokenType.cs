namespace MelveRo.Model.DTO.SecurityDTO.Token
{
    /// <summary>
    /// {AuthenticationTokenType} defines the backing materializations of a opaque token string
    /// </summary>
    public enum AuthenticationTokenType : ushort
    {
        /// <summary>
        /// This token type identifies a PowerBI Report which was streamed to a service and is configured for integrated authentication with MelveRo-RS
        /// </summary>
        ReportServer    = 0x0001,
    }
}
