using System;

using Newtonsoft.Json;
using MelveRo.Infrastructure.DTO;
using MelveRo.Infrastructure.Extension;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace MelveRo.Model.DTO.ParameterDTO
{
    /// <summary>
    /// This enum is used by client code to categorize a parameter in a list
    /// </summary>
    public enum ParameterListType
    {
        /// <summary>
        /// Default value, so a zero or unset list type means the parameter is not placed in any
        /// list.
        /// </summary>
        None,

        /// <summary>
        /// Use the parmeter category to build the list
        /// </summary>
        Category,

        /// <summary>
        /// Use the parameter Name to build the list
        /// </summary>
        Name
    }

    /// <summary>
    /// This enum maps to the <see cref="ParameterEditType" /> enum, and is used by client code to render a parameter according to his type
    /// </summary>
    public enum ParameterEditType
    {
        /// <summary>
        /// Edit control with any text value
        /// </summary>
        Text            = 0,

        /// <summary>
        /// Edit control with only numbers values
        /// </summary>
        Number          = 1,

        /// <summary>
        /// Edit control with boolean values
        /// </summary>
        Boolean         = 2,

        /// <summary>
        /// Edit control to update with password
        /// </summary>
        Password        = 3,

        /// <summary>
        /// Combo with time zones values
        /// </summary>
        Timezone        = 4,

        /// <summary>
        /// Values are explicit, so each name keeps its number when stored or sent; new kinds take
        /// the next free number rather than reusing one.
        /// </summary>
        Image           = 5,

        ExplorerFolder  = 6,

        MultifactorAuthentication = 7,

        /// <summary>
        /// Edit nullable integer as text
        /// </summary>
        NullablePositiveIntegerAsText = 8
    }

    /// <summary>
    /// {GroupParameterType} is enumeration
    /// Constant {type} value is string of group parameter type
    /// </summary>
    public enum GroupParameterType
    {
        /// <summary>
        /// No explicit values, so each member's number is its position; inserting or reordering
        /// members shifts the stored numbers of those after it.
        /// </summary>
        PasswordExpirationLastLoginTime,
        /// <summary>
        /// The lowercase spelling is the member name and is what any string conversion of this
        /// member produces.
        /// </summary>
        passwordExpirationTime,
        PasswordHistoryCheck,
        PasswordReset,
        SessionExpirationInterval,
        MultifactorAuthentication
    }

    /// <summary>
    /// {UserParameterType} is enumeration
    /// Constant {type} value is string of user parameter type
    /// </summary>
    public enum UserParameterType
    {
        /// <summary>
        /// Same member names as the group type but with no PasswordReset, so the numbers differ:
        /// SessionExpirationInterval is 3 here and 4 in the group type.
        /// </summary>
        PasswordExpirationLastLoginTime,
        passwordExpirationTime,
        PasswordHistoryCheck,
        SessionExpirationInterval,
        MultifactorAuthentication
    }

    /// <summary>
    /// {MultifactorAuthenticationType} is enumeration
    /// Constant {type} value is string of Multifactor Authentication type
    /// </summary>
    public enum MultifactorAuthenticationType
    {
        /// <summary>
        /// None is zero and so is the default when no type is set.
        /// </summary>
        None,
        Email
    }
}
