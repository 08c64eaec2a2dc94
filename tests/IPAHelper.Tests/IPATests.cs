/*
 * Tests run IPA against sample packages kept in a data folder beside the test binaries. Each test
 * loads a package, checks or changes its values, saves a copy to a temporary file and loads that
 * copy again, so the checks go through Info.plist, config.xml and the zip entries as they were
 * written.
 */
using Ionic.Zip;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace IPAHelper.Tests
{
    public class IPATests
    {
        /// <summary>
        /// The path is built from the base directory of the test run, so the samples must be copied
        /// into its data folder.
        /// </summary>
        private static string Sample(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>
        /// Load's result is asserted here, so a package that fails to load stops the test before
        /// any values are read.
        /// </summary>
        private static IPA Open(string path)
        {
            IPA ipa = new IPA();
            Assert.True(ipa.Load(path));
            return ipa;
        }

        [Fact]
        public void LoadReadsThePackage()
        {
            IPA ipa = Open(Sample("sample.ipa"));
            Assert.Equal("1.2.3", ipa.ShortVersion);
            Assert.Equal("45", ipa.BundleVersion);
            Assert.Equal("com.example.demo", ipa.BundleId);
            Assert.Equal("Demo", ipa.Name);
            Assert.True(ipa.HasOpenInstall);
            Assert.Equal("abc123", ipa.OpenInstallAppKey);
            Assert.Equal("http://localhost:8080/version.json", ipa.ClientVersionUrl);
            Assert.Equal("1001", ipa.SubAgentId);
            // Each row is joined as identifier, schemes and role. A null Role becomes an empty
            // string in the joined text, so those rows end with a colon, and the third row shows
            // two schemes kept as one "," list.
            Assert.Equal(new[] { "weixin:wx1234:Editor", "openinstall:abc123:", "multi:one,two:" },
                ipa.URLSchemesDataSource.Select(s => s.Identifier + ":" + s.URLSchemes + ":" + s.Role));
            Assert.Equal(3, ipa.IconEntries.Count);
            Assert.Equal(new[] { "LaunchImage-Landscape~ipad.png", "LaunchImage-Portrait~ipad.png" },
                ipa.SplashEntries.Select(e => Path.GetFileName(e.FileName)));
        }

        [Fact]
        public void LoadFailsWithoutZipOrConfig()
        {
            Assert.False(new IPA().Load(Sample("not-an-ipa.ipa")));
            string output = Path.GetTempFileName();
            // Only config.xml is taken out of a copy of the plain sample, so Load gets past the
            // zip and Info.plist checks and fails on the missing config file.
            using (ZipFile zip = ZipFile.Read(Sample("sample-plain.ipa")))
            {
                zip.RemoveEntry("Payload/Plain.app/config.xml");
                zip.Save(output);
            }
            Assert.False(new IPA().Load(output));
            File.Delete(output);
        }

        [Fact]
        public void SaveFailsWhereItCannotWrite()
        {
            // The missing-dir folder is not created here, so writing fails and Save returns false
            // instead of throwing.
            Assert.False(Open(Sample("sample.ipa")).Save(Path.Combine(Path.GetTempPath(), "missing-dir", "out.ipa")));
        }

        [Fact]
        public void PlainPackageGetsNoOpenInstallKeyAndSubAgentIdOnlyWhenSet()
        {
            string output = Path.GetTempFileName();
            IPA ipa = Open(Sample("sample-plain.ipa"));
            Assert.False(ipa.HasOpenInstall);
            Assert.Null(ipa.SubAgentId);
            // The key is set on a package that has no OpenInstall entry, and UpdateInfoPlist
            // writes the key only when HasOpenInstall is true, so the reloaded copy still lacks
            // it.
            ipa.OpenInstallAppKey = "key9";
            ipa.UpdateInfoPlist();
            // SubAgentId is null here, so UpdateConfigXml adds no SubAgentId element.
            ipa.UpdateConfigXml();
            Assert.True(ipa.Save(output));

            IPA saved = Open(output);
            Assert.False(saved.HasOpenInstall);
            Assert.Null(saved.SubAgentId);
            Assert.Equal("weixin:wx9", string.Join("|", saved.URLSchemesDataSource.Select(s => s.Identifier + ":" + s.URLSchemes)));
            // Once SubAgentId is set, SetElement appends the element that config.xml lacks.
            saved.SubAgentId = "5";
            saved.UpdateConfigXml();
            Assert.True(saved.Save(output + ".ipa"));
            Assert.Equal("5", Open(output + ".ipa").SubAgentId);
            File.Delete(output);
            File.Delete(output + ".ipa");
        }

        [Fact]
        public void SaveWritesEveryChange()
        {
            string output = Path.GetTempFileName();
            IPA ipa = Open(Sample("sample.ipa"));
            ipa.UpdateIcon(new Bitmap(10, 10));
            ipa.UpdateSplash(new Bitmap(10, 10));
            ipa.Name = "New";
            ipa.BundleId = "com.example.new";
            ipa.OpenInstallAppKey = "key9";
            // "wx9,wx8" is split back into a two-item array when the plist is written.
            ipa.URLSchemesDataSource[0].URLSchemes = "wx9,wx8";
            ipa.URLSchemesDataSource.RemoveAt(2);
            // The new row has no Icon or Role, so those keys are left out of its dictionary.
            ipa.URLSchemesDataSource.Add(new URLScheme() { Identifier = "added", URLSchemes = "add" });
            ipa.UpdateInfoPlist();
            ipa.ClientVersionUrl = "http://localhost/new.json";
            ipa.SubAgentId = "7";
            ipa.UpdateConfigXml();
            Assert.True(ipa.Save(output));

            IPA saved = Open(output);
            Assert.Equal("New", saved.Name);
            Assert.Equal("com.example.new", saved.BundleId);
            Assert.Equal("key9", saved.OpenInstallAppKey);
            Assert.Equal(new[] { "weixin:wx9,wx8:Editor", "openinstall:abc123:", "added:add:" },
                saved.URLSchemesDataSource.Select(s => s.Identifier + ":" + s.URLSchemes + ":" + s.Role));
            Assert.Equal("http://localhost/new.json", saved.ClientVersionUrl);
            Assert.Equal("7", saved.SubAgentId);
            Assert.Equal("1.2.3", saved.ShortVersion);
            // Each icon and launch image keeps its own size.
            Assert.Equal(new[] { 120, 180, 76, 512, 192 }, saved.IconEntries.Concat(saved.SplashEntries).Select(e =>
            {
                // The saved entries are plain PNGs, so Bitmap reads them with no decrushing. The
                // 10 by 10 source was scaled to each entry's own width.
                MemoryStream st = new MemoryStream();
                e.Extract(st);
                return new Bitmap(st).Width;
            }));
            File.Delete(output);
        }
    }
}
