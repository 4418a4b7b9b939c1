/*
 * Storage kinds; values start at 1, leaving the default 0 unnamed.
 */
namespace Torvadex.Torvadex.VO.Storage
{
    public enum StorageType
    {
        AzureBlobStorage = 1
    }
}
