/*
 * Object kinds with gapped values, so 0, 6 or 9 have no name.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum objectTypes
    {
        FORM = 5,
        REPORT = 7,
        EXCEL_REPORT = 8,
        DRIVER_ANALYSIS = 12,
        DATA_FORM = 13,
        EXCEL_MULTIFORM = 15
    }
}
