/*
 * Names three video file categories: general, event and parking.
 */
namespace PXSeriesManager.lib
{
    public enum VideoFileType
    {
        General,
        Event,
        Parking
    }
}
