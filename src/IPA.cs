using Ionic.Zip;
using PList;
using PNGDecrush;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace IPAHelper
{
    /// <summary>
    /// An opened .ipa package. It reads the values of Info.plist and config.xml, finds the icon
    /// and launch image entries, and writes Form1's changes into a new package.
    /// </summary>
    class IPA
    {
        private const string OpenInstallKey = "com.openinstall.APP_KEY";

        private ZipFile zip;
        /// <summary>
        /// The .app folder inside the package, as "Payload/Name.app/".
        /// </summary>
        private string appDir;
        private PListRoot infoPlist;
        private XmlDocument config;

        public string ShortVersion
        {
            get;
            private set;
        }

        public string BundleVersion
        {
            get;
            private set;
        }

        public string BundleId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public bool HasOpenInstall
        {
            get;
            private set;
        }

        public string OpenInstallAppKey
        {
            get;
            set;
        }

        public BindingList<URLScheme> URLSchemesDataSource
        {
            get;
            private set;
        }

        public string ClientVersionUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Null when config.xml has no SubAgentId element.
        /// </summary>
        public string SubAgentId
        {
            get;
            set;
        }

        public List<ZipEntry> IconEntries
        {
            get;
            private set;
        }

        public List<ZipEntry> SplashEntries
        {
            get;
            private set;
        }

        /// <summary>
        /// Opens the package and reads its Info.plist and config.xml. False when the file is no
        /// zip or either file is missing.
        /// </summary>
        public bool Load(string path)
        {
            try
            {
                zip = ZipFile.Read(path);
            }
            catch (ZipException)
            {
                return false;
            }
            ZipEntry infoEntry = zip.Entries.FirstOrDefault(entry => Regex.IsMatch(entry.FileName, @"^Payload/[^/]+\.app/Info\.plist$"));
            if (infoEntry == null)
            {
                return false;
            }
            appDir = infoEntry.FileName.Substring(0, infoEntry.FileName.Length - "Info.plist".Length);
            ZipEntry configEntry = zip[appDir + "config.xml"];
            if (configEntry == null)
            {
                return false;
            }

            infoPlist = PListRoot.Load(Extract(infoEntry));
            Dictionary<string, object> info = infoPlist.Root;
            ShortVersion = Get(info, "CFBundleShortVersionString") as string;
            BundleVersion = Get(info, "CFBundleVersion") as string;
            BundleId = Get(info, "CFBundleIdentifier") as string;
            Name = Get(info, "CFBundleDisplayName") as string;
            HasOpenInstall = info.ContainsKey(OpenInstallKey);
            OpenInstallAppKey = Get(info, OpenInstallKey) as string;
            URLSchemesDataSource = new BindingList<URLScheme>();
            foreach (object type in Items(info, "CFBundleURLTypes"))
            {
                URLSchemesDataSource.Add(new URLScheme()
                {
                    Identifier = Get(type, "CFBundleURLName") as string,
                    Icon = Get(type, "CFBundleURLIconFile") as string,
                    Role = Get(type, "CFBundleTypeRole") as string,
                    URLSchemes = string.Join(",", Items(type, "CFBundleURLSchemes"))
                });
            }

            config = new XmlDocument();
            config.Load(Extract(configEntry));
            ClientVersionUrl = config.DocumentElement["ClientVersionUrl"]?.InnerText;
            SubAgentId = config.DocumentElement["SubAgentId"]?.InnerText;

            // Icons are listed for iPhone and iPad, launch images by the name of each one.
            IconEntries = EntriesNamed(new[] { "CFBundleIcons", "CFBundleIcons~ipad" }
                .SelectMany(key => Items(Get(Get(info, key), "CFBundlePrimaryIcon"), "CFBundleIconFiles")));
            SplashEntries = EntriesNamed(Items(info, "UILaunchImages").Select(image => Get(image, "UILaunchImageName")));
            return true;
        }

        public void UpdateIcon(Image image)
        {
            UpdateImages(IconEntries, image);
        }

        public void UpdateSplash(Image image)
        {
            UpdateImages(SplashEntries, image);
        }

        /// <summary>
        /// Writes Name, BundleId, the URL scheme rows and, where the package had one, the
        /// OpenInstall key into Info.plist.
        /// </summary>
        public void UpdateInfoPlist()
        {
            Dictionary<string, object> info = infoPlist.Root;
            info["CFBundleDisplayName"] = Name;
            info["CFBundleIdentifier"] = BundleId;
            if (HasOpenInstall)
            {
                info[OpenInstallKey] = OpenInstallAppKey;
            }
            info["CFBundleURLTypes"] = URLSchemesDataSource.Select(scheme => new Dictionary<string, string>()
            {
                { "CFBundleURLName", scheme.Identifier },
                { "CFBundleURLIconFile", scheme.Icon },
                { "CFBundleTypeRole", scheme.Role },
                { "CFBundleURLSchemes", scheme.URLSchemes }
            }
            // Empty keys are left out, and the "," list becomes the array again.
            .Where(pair => !string.IsNullOrEmpty(pair.Value))
            .ToDictionary(pair => pair.Key, pair => pair.Key == "CFBundleURLSchemes" ? pair.Value.Split(',') : (object)pair.Value))
            .ToArray<object>();
            MemoryStream st = new MemoryStream();
            infoPlist.Save(st);
            zip.UpdateEntry(appDir + "Info.plist", st.ToArray());
        }

        /// <summary>
        /// Writes ClientVersionUrl, and SubAgentId when it is set, into config.xml. A missing
        /// element is added.
        /// </summary>
        public void UpdateConfigXml()
        {
            SetElement("ClientVersionUrl", ClientVersionUrl);
            if (SubAgentId != null)
            {
                SetElement("SubAgentId", SubAgentId);
            }
            MemoryStream st = new MemoryStream();
            config.Save(st);
            zip.UpdateEntry(appDir + "config.xml", st.ToArray());
        }

        /// <summary>
        /// Writes the changed package to path. False when it can't be written there.
        /// </summary>
        public bool Save(string path)
        {
            try
            {
                zip.Save(path);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private void SetElement(string name, string value)
        {
            XmlElement element = config.DocumentElement[name] ?? (XmlElement)config.DocumentElement.AppendChild(config.CreateElement(name));
            element.InnerText = value;
        }

        /// <summary>
        /// Replaces each entry with the image scaled to that entry's own size, as a plain PNG.
        /// </summary>
        private void UpdateImages(List<ZipEntry> entries, Image image)
        {
            foreach (ZipEntry entry in entries)
            {
                MemoryStream old = Extract(entry);
                if (PNGDecrusher.CanDecrush(old))
                {
                    MemoryStream decrushed = new MemoryStream();
                    PNGDecrusher.Decrush(old, decrushed);
                    old = decrushed;
                }
                old.Position = 0;
                MemoryStream st = new MemoryStream();
                new Bitmap(image, Image.FromStream(old).Size).Save(st, ImageFormat.Png);
                zip.UpdateEntry(entry.FileName, st.ToArray());
            }
        }

        /// <summary>
        /// The PNG files directly in the .app folder whose names start with one of names.
        /// </summary>
        private List<ZipEntry> EntriesNamed(IEnumerable<object> names)
        {
            string[] prefixes = names.OfType<string>().ToArray();
            return zip.Entries.Where(entry => entry.FileName.StartsWith(appDir) && entry.FileName.EndsWith(".png")
                && entry.FileName.IndexOf('/', appDir.Length) < 0
                && prefixes.Any(name => entry.FileName.Substring(appDir.Length).StartsWith(name))).ToList();
        }

        private static MemoryStream Extract(ZipEntry entry)
        {
            MemoryStream st = new MemoryStream();
            entry.Extract(st);
            st.Position = 0;
            return st;
        }

        /// <summary>
        /// The value under key when dict is a dictionary that has it, else null.
        /// </summary>
        private static object Get(object dict, string key)
        {
            object value = null;
            (dict as Dictionary<string, object>)?.TryGetValue(key, out value);
            return value;
        }

        private static object[] Items(object dict, string key)
        {
            return Get(dict, key) as object[] ?? new object[0];
        }
    }
}
