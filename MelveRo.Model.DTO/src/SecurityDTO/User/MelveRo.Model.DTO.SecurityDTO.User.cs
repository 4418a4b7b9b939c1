/*
 * Plain data classes for user security: profile records, profile-type records, two query filter
 * objects derived from QueryDTO, and a per-user configuration record. None holds logic. Each
 * property stores and returns what it is given, so callers may fill and read them in any order,
 * with no validation.
 */
using MelveRo.Model.DTO.CubeDTO;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;
using System;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.SecurityDTO.User;


/// <summary>
/// Pairs a profile code with an application code and a cube code; unset members keep the C#
/// defaults of 0 and null.
/// </summary>
public class ProfileDTO
{
    public int ApplicationCode { get; set; }
    public string CubeCode { get; set; }
    public string ProfileCode { get; set; }
}

public class ProfileTypeDTO
{
    public int Code { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
}

/// <summary>
/// Filter object for profile-type queries. The enum-typed filters come from the imported Torvadex
/// namespaces, and any filter left unset keeps its enum's zero value.
/// </summary>
public class ProfileTypeDTQ : QueryDTO
{
    //QueryFilters
    public ApplicationType ApplicationType { get; set; }
    public UserProfileType MainProfile { get; set; }
    public UserProfileConsolidationType MainProfileConsolidation { get; set; }
    public bool IncludeNone { get; set; }

}

/// <summary>
/// Query filter keyed by login; ChancesToLogin stays 0 unless a caller sets it.
/// </summary>
public class UserBruteForceAttackDTQ : QueryDTO
{
    //QueryFilters
    public string Login { get; set; }
    public int ChancesToLogin { get; set; }
}

/// <summary>
/// Per-user settings kept in explicit backing fields, which the properties pass through unchanged,
/// so a null Culture or PageUXTheme stays null.
/// </summary>
public class UserConfigurationDTO
{

    #region Attributes

    private long _userCode;
    private string _codUser;
    private string _culture;
    /// <summary>
    /// The four alert flags are independent booleans; setting ReceiveAlertEmail does not change the
    /// other three.
    /// </summary>
    private bool _receiveAlertEmail;
    private bool _receiveAlertEmailTaskStateChange;
    private bool _receiveAlertEmailTask;
    private bool _receiveAlertEmailScenario;
    private string _pageUXTheme;

    #endregion

    #region Properties

    public long UserCode
    {
        get {
            return _userCode;
        }
        set {
            _userCode = value;
        }
    }
    
    public string CodUser
    {
        get {
            return _codUser;
        }
        set {
            _codUser = value;
        }
    }
    
    public string Culture
    {
        get {
            return _culture;
        }
        set {
            _culture = value;
        }
    }
    
    public bool ReceiveAlertEmail
    {
        get {
            return _receiveAlertEmail;
        }
        set {
            _receiveAlertEmail = value;
        }
    }
    
    public bool ReceiveAlertEmailTaskStateChange
    {
        get {
            return _receiveAlertEmailTaskStateChange;
        }
        set {
            _receiveAlertEmailTaskStateChange = value;
        }
    }
    
    public bool ReceiveAlertEmailTask
    {
        get {
            return _receiveAlertEmailTask;
        }
        set {
            _receiveAlertEmailTask = value;
        }
    }
    
    public bool ReceiveAlertEmailScenario
    {
        get {
            return _receiveAlertEmailScenario;
        }
        set {
            _receiveAlertEmailScenario = value;
        }
    }
    
    public string PageUXTheme
    {
        get {
            return _pageUXTheme;
        }
        set {
            _pageUXTheme = value;
        }
    }

    #endregion
}
