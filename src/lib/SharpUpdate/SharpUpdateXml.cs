using System;

namespace PXSeriesManager.lib.SharpUpdate
{
    /// <summary>
    /// An update offered to the application: what the accept window shows.
    /// </summary>
    public class SharpUpdateXml
    {
        public Version Version { get; private set; }
        public string Description { get; private set; }
    }
}
