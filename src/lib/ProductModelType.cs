/*
 * Defines three product model kinds as a closed set of named values.
 */
namespace PXSeriesManager.lib
{
    public enum ProductModelType
    {
        Otus,
        AIT,
        PX
    }
}
