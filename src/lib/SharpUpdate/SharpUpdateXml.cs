using System;
using System.Linq;
using System.Xml.Linq;

namespace PXSeriesManager.lib.SharpUpdate
{
    /// <summary>
    /// An update offered to one application, read from the update XML.
    /// </summary>
    public class SharpUpdateXml
    {
        public Version Version { get; private set; }
        public string Description { get; private set; }
        public Uri Uri { get; private set; }
        public string FileName { get; private set; }
        public string Hash { get; private set; }
        public HashType HashType { get; private set; }

        public bool IsNewerThan(Version version)
        {
            return Version > version;
        }

        /// <summary>
        /// Returns the entry for appID at the location (http or file), or null when there is none
        /// or the XML can't be read, so that a start with no update server stays quiet.
        /// </summary>
        public static SharpUpdateXml Parse(Uri location, string appID)
        {
            try
            {
                XElement update = XDocument.Load(location.AbsoluteUri).Root.Elements("update")
                    .FirstOrDefault(e => (string)e.Attribute("appId") == appID);
                if (update == null)
                {
                    return null;
                }
                XElement hash = update.Element("hash");
                string hashType = (string)hash.Attribute("type");
                return new SharpUpdateXml
                {
                    Version = Version.Parse(update.Element("version").Value),
                    Description = update.Element("description").Value,
                    Uri = new Uri(update.Element("url").Value),
                    FileName = update.Element("fileName").Value,
                    Hash = hash.Value,
                    HashType = hashType == null ? HashType.MD5 : (HashType)Enum.Parse(typeof(HashType), hashType, true)
                };
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
