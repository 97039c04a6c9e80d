/*
 * Tests update XML parsing, version comparison and file hashing. Each test writes its fixture text
 * to a temporary file and passes the path, as a file Uri or a plain path, to SharpUpdateXml.Parse
 * or SharpUpdater.HashFile.
 */
using System;
using System.IO;
using PXSeriesManager.lib.SharpUpdate;
using Xunit;

namespace PXSeriesManager.Tests
{
    public class SharpUpdateTests
    {
        /// <summary>
        /// Each call creates a new temp file, so the tests never share fixtures; the files are not
        /// deleted afterwards.
        /// </summary>
        private static string WriteTemp(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Parse_ReadsTheEntryForTheIdOrNull()
        {
            Uri location = new Uri(WriteTemp(
                "<sharpUpdate><update appId=\"Other\"><version>9.0</version></update>" +
                "<update appId=\"PXSeriesManager\"><version>1.2.3.4</version><url>http://localhost/Setup.exe</url>" +
                "<fileName>Setup.exe</fileName><hash>ABC</hash><description>Fixes</description></update></sharpUpdate>"));

            // The first entry's appId is Other, so this checks that Parse selects the entry by
            // appId rather than by position.
            SharpUpdateXml update = SharpUpdateXml.Parse(location, "PXSeriesManager");

            Assert.Equal(new Version(1, 2, 3, 4), update.Version);
            Assert.Equal("Fixes", update.Description);
            Assert.Equal(new Uri("http://localhost/Setup.exe"), update.Uri);
            Assert.Equal("Setup.exe", update.FileName);
            Assert.Equal("ABC", update.Hash);
            // The hash element has no type attribute, so Parse falls back to MD5.
            Assert.Equal(HashType.MD5, update.HashType);
            Assert.Null(SharpUpdateXml.Parse(location, "Missing"));
            // A missing file makes the load throw; Parse catches the exception and returns null,
            // the same result as an unknown ID.
            Assert.Null(SharpUpdateXml.Parse(new Uri(Path.Combine(Path.GetTempPath(), "no-such-update.xml")), "PXSeriesManager"));
        }

        [Fact]
        public void IsNewerThan_OnlyForAHigherVersion()
        {
            SharpUpdateXml update = SharpUpdateXml.Parse(new Uri(WriteTemp(
                "<sharpUpdate><update appId=\"A\"><version>1.2</version><url>http://localhost/a</url>" +
                "<fileName>a</fileName><hash type=\"SHA1\">x</hash><description/></update></sharpUpdate>")), "A");

            Assert.Equal(HashType.SHA1, update.HashType);
            Assert.True(update.IsNewerThan(new Version(1, 1, 9)));
            // Equal versions are not newer, so 1.2 against 1.2 is false, while 1.2 beats 1.1.9
            // because its minor part, 2, exceeds 1.
            Assert.False(update.IsNewerThan(new Version(1, 2)));
            Assert.False(update.IsNewerThan(new Version(1, 3)));
        }

        [Theory]
        [InlineData(HashType.MD5, "900150983cd24fb0d6963f7d28e17f72")]
        [InlineData(HashType.SHA1, "a9993e364706816aba3e25717850c26c9cd0d89d")]
        [InlineData(HashType.SHA512, "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f")]
        public void HashFile_GivesTheKnownDigest(HashType hashType, string digest)
        {
            // HashFile returns uppercase hex, so the lowercase expected digests for the text abc
            // are matched with ignoreCase.
            Assert.Equal(digest, SharpUpdater.HashFile(WriteTemp("abc"), hashType), ignoreCase: true);
        }
    }
}
