/*
 * Names three hash algorithms, MD5, SHA1 and SHA512, as enum values.
 */
namespace PXSeriesManager.lib.SharpUpdate
{
    public enum HashType
    {
        MD5,
        SHA1,
        SHA512
    }
}
