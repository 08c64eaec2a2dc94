/*
 * Opens an .ipa, shows its versions, bundle id, display name, URL schemes, largest icon and
 * largest landscape splash, and writes an edited copy. The IPA loaded by btnOpenIpa_Click is kept
 * in ipaObj, which every other handler reads. Edits stay in the controls until btnGen_Click copies
 * them into ipaObj, runs its update steps, saves, and resets the form with Clean. The grid is
 * bound to ipaObj.URLSchemesDataSource, and typing an OpenInstall key mirrors it into an
 * "openinstall" row. A badge is merged onto whatever icon is shown at the moment it is picked, so
 * pick the icon first.
 */
using Ionic.Zip;
using PList;
using PNGDecrush;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IPAHelper
{
    /// <summary>
    /// One row of the URL scheme grid. Only Identifier and URLSchemes are bound, through the
    /// DataPropertyName of the two designer columns; Icon and Role are carried but not shown.
    /// </summary>
    class URLScheme
    {
        public string Identifier
        {
            get;
            set;
        }

        public string Icon
        {
            get;
            set;
        }

        public string URLSchemes
        {
            get;
            set;
        }

        public string Role
        {
            get;
            set;
        }
    }
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Null until a load succeeds. A failed load and Clean set it back to null, and
        /// btnGen_Click and textOpenInstall_KeyUp return early while it is null.
        /// </summary>
        IPA ipaObj;
        private void btnOpenIpa_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "ipa files (*.ipa)|*.ipa"
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ipaObj = new IPA();
                bool rst = ipaObj.Load(openFileDialog.FileName);
                if (rst)
                {
                    shortVer.Text = "短版本: " + ipaObj.ShortVersion;
                    bundleVer.Text = "Bundle版本: " + ipaObj.BundleVersion;
                    textBundleId.Text = ipaObj.BundleId;
                    nameTextBox.Text = ipaObj.Name;
                    if (ipaObj.HasOpenInstall)
                    {
                        textOpenInstall.Enabled = true;
                        textOpenInstall.Text = ipaObj.OpenInstallAppKey;
                    }
                    else
                    {
                        textOpenInstall.Enabled = false;
                    }
                    
                    if (ipaObj.SubAgentId != null)
                    {
                        textSubAgentId.Text = ipaObj.SubAgentId;
                    }
                    textIpa.Text = openFileDialog.FileName;
                    textClientVerUrl.Text = ipaObj.ClientVersionUrl;
                    urlSchemes.DataSource = ipaObj.URLSchemesDataSource;
                    // Picks the icon entry with the largest uncompressed size, for example 10 KB,
                    // 40 KB and 25 KB gives the 40 KB entry. The strict comparison keeps the first
                    // entry on a tie, and maxItem stays null when there are no icon entries.
                    ZipEntry maxItem = null;
                    foreach (ZipEntry entry in ipaObj.IconEntries)
                    {
                        if (maxItem != null)
                        {
                            if (entry.UncompressedSize > maxItem.UncompressedSize)
                            {
                                maxItem = entry;
                            }
                        }
                        else
                        {
                            maxItem = entry;
                        }
                    }

                    if (maxItem != null)
                    {

                        MemoryStream maxIconSt = new MemoryStream();
                        maxItem.Extract(maxIconSt);
                        maxIconSt.Position = 0;
                        // A stream that PNGDecrusher accepts is converted into a second stream
                        // before Bitmap reads it; otherwise the extracted bytes are read as they
                        // are.
                        if (PNGDecrusher.CanDecrush(maxIconSt))
                        {
                            MemoryStream decrushIconSt = new MemoryStream();
                            PNGDecrusher.Decrush(maxIconSt, decrushIconSt);
                            decrushIconSt.Position = 0;
                            iconPic.Image = new Bitmap(decrushIconSt);
                            iconPic.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                        else
                        {
                            // Rewound again in case CanDecrush moved the stream position.
                            maxIconSt.Position = 0;
                            iconPic.Image = new Bitmap(maxIconSt);
                            iconPic.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                    }

                    // Same largest-size search for the splash, but only entry names containing
                    // "Landscape" take part. The match is case-sensitive, so with no such entry
                    // the previous splash image stays in the picture box.
                    maxItem = null;
                    foreach (ZipEntry entry in ipaObj.SplashEntries)
                    {
                        if (entry.FileName.Contains("Landscape"))
                        {
                            if (maxItem != null)
                            {
                                if (entry.UncompressedSize > maxItem.UncompressedSize)
                                {
                                    maxItem = entry;
                                }
                            }
                            else
                            {
                                maxItem = entry;
                            }
                        }
                    }

                    if (maxItem != null)
                    {

                        MemoryStream maxSplashSt = new MemoryStream();
                        maxItem.Extract(maxSplashSt);

                        maxSplashSt.Position = 0;
                        splashPic.Image = new Bitmap(maxSplashSt);
                        splashPic.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    // A newly loaded icon drops any badge path, so a badge must be picked again
                    // after each load.
                    textCornerIcon.Clear();
                }
                else
                {
                    ipaObj = null;
                }
                
            }
        }

        /// <summary>
        /// Reads a picked image file, or returns null when it is not a readable image.
        /// </summary>
        private static Bitmap ReadBitmap(string fileName)
        {
            try
            {
                return new Bitmap(fileName);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void btnOpenIcon_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "png files (*.png)|*.png"
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Bitmap iconObj = ReadBitmap(openFileDialog.FileName);
                if (iconObj == null)
                {
                    MessageBox.Show("读取Icon文件失败!");
                    return;
                }
                iconPic.Image = iconObj;
                iconPic.SizeMode = PictureBoxSizeMode.StretchImage;
                textIcon.Text = openFileDialog.FileName;
                // Picking a new icon replaces any merged badge image, so the badge path is cleared
                // to match.
                textCornerIcon.Clear();
            }
        }

        private void btnOpenSplash_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "png files (*.png)|*.png"
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Bitmap splashObj = ReadBitmap(openFileDialog.FileName);
                if (splashObj == null)
                {
                    MessageBox.Show("读取Splash文件失败!");
                    return;
                }
                splashPic.Image = splashObj;
                splashPic.SizeMode = PictureBoxSizeMode.StretchImage;
                textSplash.Text = openFileDialog.FileName;
            }
        }

        private void btnGen_Click(object sender, EventArgs e)
        {
            // Generating needs a loaded IPA and a non-empty ClientVersionUrl; either check failing
            // stops before the save dialog opens.
            if (ipaObj == null)
            {
                MessageBox.Show("还未选择ipa文件!");
                return;
            }

            if (textClientVerUrl.Text == "")
            {
                MessageBox.Show("ClientVersionUrl为空!");
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "ipa files (*.ipa)|*.ipa";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The picture box is written back when an icon file or a badge was picked. This
                // covers the original IPA icon with a badge merged onto it, where textIcon is
                // still empty.
                if (textIcon.Text != "" || textCornerIcon.Text != "")
                {
                    ipaObj.UpdateIcon(iconPic.Image);
                }
                if (textSplash.Text != "")
                {
                    ipaObj.UpdateSplash(splashPic.Image);
                }

                // Name, BundleId and OpenInstallAppKey are assigned just before UpdateInfoPlist,
                // and ClientVersionUrl and SubAgentId just before UpdateConfigXml. Moving an
                // assignment past its update call changes which step sees the new value.
                ipaObj.Name = nameTextBox.Text;
                ipaObj.BundleId = textBundleId.Text;
                ipaObj.OpenInstallAppKey = textOpenInstall.Text;
                ipaObj.UpdateInfoPlist();
                ipaObj.ClientVersionUrl = textClientVerUrl.Text;
                // An existing SubAgentId is always overwritten, even with an empty box. A null one
                // is set only when digits were typed, so an empty box leaves it null.
                if (ipaObj.SubAgentId != null)
                {
                    ipaObj.SubAgentId = textSubAgentId.Text;
                }
                else if (textSubAgentId.Text.Length != 0)
                {
                    ipaObj.SubAgentId = textSubAgentId.Text;
                }
                ipaObj.UpdateConfigXml();
                bool ret = ipaObj.Save(saveFileDialog.FileName);
                if (ret)
                {
                    MessageBox.Show("生成成功!");
                }
                else
                {
                    MessageBox.Show("生成失败!");
                }
                // Runs after success and after failure alike, so another IPA must be opened before
                // generating again.
                Clean();
                
            }
        }
        private void Clean()
        {
            ipaObj = null;
            textIpa.Clear();
            textIcon.Clear();
            textSplash.Clear();
            textCornerIcon.Clear();
            textClientVerUrl.Clear();
            textBundleId.Clear();
            nameTextBox.Clear();
            textOpenInstall.Clear();
            textSubAgentId.Clear();
            if (iconPic.Image != null)
            {
                // The images are swapped for blank bitmaps of the same size instead of null, so
                // Image stays non-null after a reset.
                iconPic.Image = new Bitmap(iconPic.Image.Width, iconPic.Image.Height);
            }
            if (splashPic.Image != null)
            {
                splashPic.Image = new Bitmap(splashPic.Image.Width, splashPic.Image.Height);
            }
        }

        /// <summary>
        /// Row under the last right-click, set here and read by the delete menu handler.
        /// </summary>
        private int rowIndex;
        private void urlSchemes_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right-clicks on data rows count; header clicks have RowIndex -1.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0)
            {
                urlSchemes.Rows[e.RowIndex].Selected = true;
                rowIndex = e.RowIndex;
                contextMenuStrip1.Show(urlSchemes, e.Location);

                this.contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);

            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == toolStripMenuItemDelete)
            {
                // The grid's new-row placeholder cannot be removed, so Delete does nothing on it.
                if (!urlSchemes.Rows[rowIndex].IsNewRow)
                {
                    urlSchemes.Rows.RemoveAt(rowIndex);
                }
            }
        }

        /// <summary>
        /// Digits and control characters such as Backspace pass; marking any other key Handled
        /// drops it.
        /// </summary>
        private void textTuiId_KeyPress(object sender, KeyPressEventArgs e)
        {
            //允许删除
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void buttonCornerIcon_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "png files (*.png)|*.png"
            };
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Bitmap cornerObj = ReadBitmap(openFileDialog.FileName);
                if (cornerObj == null)
                {
                    MessageBox.Show("读取角标文件失败!");
                    return;
                }

                // The badge and the current icon are both scaled to the icon's pixel size, and the
                // badge is drawn over the icon at the origin. A 60x60 badge on a 180x180 icon is
                // therefore stretched to 180x180, and only the badge's transparent pixels let the
                // icon show through.
                if (iconPic.Image != null)
                {
                    int newWidth = iconPic.Image.Width;
                    int newHeight = iconPic.Image.Height;

                    // The badge file is released once it is scaled.
                    Bitmap cornerFile = cornerObj;
                    cornerObj = new Bitmap(cornerFile, new System.Drawing.Size(newWidth, newHeight));
                    cornerFile.Dispose();

                    Bitmap oldIcon = new Bitmap(iconPic.Image, new System.Drawing.Size(newWidth, newHeight));

                    Bitmap mergeIcon = new Bitmap(newWidth, newHeight);
                    Graphics g = Graphics.FromImage(mergeIcon);
                    g.DrawImage(oldIcon, 0, 0);
                    g.Flush();
                    g.DrawImage(cornerObj, 0, 0);
                    g.Flush();
                    g.Dispose();
                    oldIcon.Dispose();
                    cornerObj.Dispose();
                    iconPic.Image = mergeIcon;
                }
                else
                {
                    // With no icon shown, the badge alone becomes the icon.
                    iconPic.Image = cornerObj;
                    iconPic.SizeMode = PictureBoxSizeMode.StretchImage;
                }

                textCornerIcon.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Runs on every key release. It writes the whole text into the first row whose Identifier
        /// is "openinstall", or appends such a row when there is none, so the row always holds the
        /// current key.
        /// </summary>
        private void textOpenInstall_KeyUp(object sender, KeyEventArgs e)
        {
            if (ipaObj == null)
            {
                return;
            }
            string keyValue = textOpenInstall.Text;
            bool isExists = false;
            foreach (URLScheme urlScheme in ipaObj.URLSchemesDataSource)
            {
                if ((urlScheme.Identifier ?? "") == "openinstall")
                {
                    //openinstall 已存在
                    urlScheme.URLSchemes = keyValue;
                    isExists = true;
                    break;
                }
            }
            if (isExists == false)
            {
                URLScheme scheme = new URLScheme();
                scheme.Identifier = "openinstall";
                scheme.URLSchemes = keyValue;
                ipaObj.URLSchemesDataSource.Add(scheme);
            }
            // Switching to the binding source and back makes the grid rebind and show the changed
            // or added row.
            urlSchemes.DataSource = uRLSchemeBindingSource;
            urlSchemes.DataSource = ipaObj.URLSchemesDataSource;
        }
    }
}
