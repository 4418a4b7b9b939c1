using System;

/// <summary>
/// Each error is one bit so several can be reported together; test with bitwise AND against a group
/// value.
/// </summary>
[Flags]
public enum AuthenticationErrorType {

  None = 0,

  // User errors
  IsNotActive = 1 << 0,

  IsExpired = 1 << 1,

  DoesNotHaveAccess = 1 << 2,

  UserPasswordInvalid = 1 << 3,

  //Domain already exits in database
  InvalidDomain = 1 << 4,

  // If authetication is SAML remote access Torvadex VO Server is not
  // able to create new user
  CannotDefineUserDomain = 1 << 5,

  // Domain doesn't have any application
  NoApplicationsInDomain = 1 << 6,

  // New password errors
  NewPasswordsAreNotTheSame = 1 << 7,

  NewPasswordIsTooShort = 1 << 8,

  NewPasswordIsNotNew = 1 << 9,

  NewPasswordIsEmpty = 1 << 10,

  /// <summary>
  /// Bits 7 to 10, the four new-password errors; e.g. 1 &lt;&lt; 7 | 1 &lt;&lt; 10 is 1152.
  /// </summary>
  NewPasswordErrors = 1 << 10 | 1 << 9 | 1 << 8 | 1 << 7,

  DomainErrors = CannotDefineUserDomain | NoApplicationsInDomain | InvalidDomain,

  /// <summary>
  /// CannotDefineUserDomain is in both UserErrors and DomainErrors, so a check on either group
  /// matches it.
  /// </summary>
  UserErrors = CannotDefineUserDomain | DoesNotHaveAccess | UserPasswordInvalid | IsExpired | IsNotActive,

  InvalidLicenseSignature = 1 << 11,

  InvalidLicenseBuild = 1 << 12,

  InvalidLicenseProfileData = 1 << 13,

  InvalidLicensePlanning = 1 << 14,

  InvalidLicenseConsolidation = 1 << 15,

  ExpiredLicense = 1 << 16,

  EmptyLicense = 1 << 17,

  /// <summary>
  /// Groups bits 11 to 16 and bit 17; any licence error makes a test against this value non-zero.
  /// </summary>
  InvalidLicense = InvalidLicenseSignature | InvalidLicenseBuild | InvalidLicenseProfileData | InvalidLicensePlanning | InvalidLicenseConsolidation | ExpiredLicense | EmptyLicense
}
