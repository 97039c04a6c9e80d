/*
 * Reads the update XML for the entry matching the application's ID. When that entry's version
 * beats the running assembly's and the user accepts the dialog, it downloads the file to the temp
 * folder, compares its hash with the XML's, then launches it and shuts the application down. A
 * null parse, an equal or older version, or a declined dialog ends the check silently, while a
 * download or hash failure throws to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Windows;

namespace PXSeriesManager.lib.SharpUpdate
{
    /// <summary>
    /// Offers a newer version of the application and, once accepted, downloads, checks and starts it.
    /// </summary>
    public class SharpUpdater
    {
        private ISharpUpdatable applicationInfo;

        public SharpUpdater(ISharpUpdatable applicationInfo)
        {
            this.applicationInfo = applicationInfo;
        }

        public void DoUpdate()
        {
            SharpUpdateXml update = SharpUpdateXml.Parse(applicationInfo.UpdateXmlLocation, applicationInfo.ApplicationID);
            if (update == null || !update.IsNewerThan(applicationInfo.ApplicationAssembly.GetName().Version))
            {
                return;
            }
            SharpUpdateAcceptWindow acceptWindow = new SharpUpdateAcceptWindow(applicationInfo, update) { Owner = applicationInfo.Context };
            // ShowDialog returns bool?, so a window closed without a result (null) counts as
            // declined, just like false.
            if (acceptWindow.ShowDialog() != true)
            {
                return;
            }

            string path = Path.Combine(Path.GetTempPath(), update.FileName);
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(update.Uri, path);
            }
            if (!string.Equals(HashFile(path, update.HashType), update.Hash, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("The downloaded update " + update.FileName + " does not match its hash.");
            }
            Process.Start(path);
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The file's hash as hexadecimal digits.
        /// </summary>
        public static string HashFile(string path, HashType hashType)
        {
            using (HashAlgorithm algorithm = HashAlgorithm.Create(hashType.ToString()))
            using (FileStream stream = File.OpenRead(path))
            {
                // BitConverter gives dash-separated pairs such as "9A-0F", and removing the dashes
                // leaves bare hex such as "9A0F", which DoUpdate compares case-insensitively.
                return BitConverter.ToString(algorithm.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
