/*
 * Connection settings for a gateway source, with a comparison that ignores the Guid code.
 */
using System;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewaySourceVO
{
    public Guid Code { get; set; }
    public string Name { get; set; }
    public string User { get; set; }
    public string Password { get; set; }
    public int Timeout { get; set; }
    
    /// <summary>
    /// Compares Name, User, Password and Timeout, using ordinal, case-sensitive string equality.
    /// Code is not compared, so sources with different codes but equal settings match. The source
    /// argument must not be null.
    /// </summary>
    public bool IsEqual(DataLoadGatewaySourceVO source)
    {
        if(Name != source.Name) return false;
        if(User != source.User) return false;
        if(Password != source.Password) return false;
        if(Timeout != source.Timeout) return false;

        return true;
    }
}
