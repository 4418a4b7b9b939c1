/*
 * Two license kinds, numbered by position: TEMPORARY 0 and PERMANENTLY 1.
 */
namespace Torvadex.Torvadex.VO {

  public enum LicenseType { TEMPORARY, PERMANENTLY }

}
