namespace IPAHelper
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOpenIpa = new System.Windows.Forms.Button();
            this.btnOpenIcon = new System.Windows.Forms.Button();
            this.textIpa = new System.Windows.Forms.TextBox();
            this.textIcon = new System.Windows.Forms.TextBox();
            this.iconPic = new System.Windows.Forms.PictureBox();
            this.splashPic = new System.Windows.Forms.PictureBox();
            this.btnOpenSplash = new System.Windows.Forms.Button();
            this.textSplash = new System.Windows.Forms.TextBox();
            this.shortVer = new System.Windows.Forms.Label();
            this.bundleVer = new System.Windows.Forms.Label();
            this.appName = new System.Windows.Forms.Label();
            this.identifier = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.btnGen = new System.Windows.Forms.Button();
            this.clientVerUrl = new System.Windows.Forms.Label();
            this.textClientVerUrl = new System.Windows.Forms.TextBox();
            this.textBundleId = new System.Windows.Forms.TextBox();
            this.urlSchemes = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.textSubAgentId = new System.Windows.Forms.TextBox();
            this.labelTuiId = new System.Windows.Forms.Label();
            this.textCornerIcon = new System.Windows.Forms.TextBox();
            this.buttonCornerIcon = new System.Windows.Forms.Button();
            this.textOpenInstall = new System.Windows.Forms.TextBox();
            this.labelOpenInstall = new System.Windows.Forms.Label();
            this.identifierDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uRLSchemesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uRLSchemeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splashPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlSchemes)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uRLSchemeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOpenIpa
            // 
            this.btnOpenIpa.Location = new System.Drawing.Point(12, 12);
            this.btnOpenIpa.Name = "btnOpenIpa";
            this.btnOpenIpa.Size = new System.Drawing.Size(75, 23);
            this.btnOpenIpa.TabIndex = 0;
            this.btnOpenIpa.Text = "打开IPA";
            this.btnOpenIpa.UseVisualStyleBackColor = true;
            this.btnOpenIpa.Click += new System.EventHandler(this.btnOpenIpa_Click);
            // 
            // btnOpenIcon
            // 
            this.btnOpenIcon.Location = new System.Drawing.Point(12, 59);
            this.btnOpenIcon.Name = "btnOpenIcon";
            this.btnOpenIcon.Size = new System.Drawing.Size(75, 23);
            this.btnOpenIcon.TabIndex = 1;
            this.btnOpenIcon.Text = "选择Icon";
            this.btnOpenIcon.UseVisualStyleBackColor = true;
            this.btnOpenIcon.Click += new System.EventHandler(this.btnOpenIcon_Click);
            // 
            // textIpa
            // 
            this.textIpa.Location = new System.Drawing.Point(131, 13);
            this.textIpa.Name = "textIpa";
            this.textIpa.ReadOnly = true;
            this.textIpa.Size = new System.Drawing.Size(585, 21);
            this.textIpa.TabIndex = 2;
            // 
            // textIcon
            // 
            this.textIcon.Location = new System.Drawing.Point(131, 59);
            this.textIcon.Name = "textIcon";
            this.textIcon.ReadOnly = true;
            this.textIcon.Size = new System.Drawing.Size(585, 21);
            this.textIcon.TabIndex = 3;
            // 
            // iconPic
            // 
            this.iconPic.Location = new System.Drawing.Point(12, 282);
            this.iconPic.Name = "iconPic";
            this.iconPic.Size = new System.Drawing.Size(144, 147);
            this.iconPic.TabIndex = 4;
            this.iconPic.TabStop = false;
            // 
            // splashPic
            // 
            this.splashPic.Location = new System.Drawing.Point(228, 282);
            this.splashPic.Name = "splashPic";
            this.splashPic.Size = new System.Drawing.Size(488, 241);
            this.splashPic.TabIndex = 5;
            this.splashPic.TabStop = false;
            // 
            // btnOpenSplash
            // 
            this.btnOpenSplash.Location = new System.Drawing.Point(12, 86);
            this.btnOpenSplash.Name = "btnOpenSplash";
            this.btnOpenSplash.Size = new System.Drawing.Size(75, 23);
            this.btnOpenSplash.TabIndex = 6;
            this.btnOpenSplash.Text = "选择Splash";
            this.btnOpenSplash.UseVisualStyleBackColor = true;
            this.btnOpenSplash.Click += new System.EventHandler(this.btnOpenSplash_Click);
            // 
            // textSplash
            // 
            this.textSplash.Location = new System.Drawing.Point(131, 86);
            this.textSplash.Name = "textSplash";
            this.textSplash.ReadOnly = true;
            this.textSplash.Size = new System.Drawing.Size(585, 21);
            this.textSplash.TabIndex = 7;
            // 
            // shortVer
            // 
            this.shortVer.AutoSize = true;
            this.shortVer.Location = new System.Drawing.Point(13, 188);
            this.shortVer.Name = "shortVer";
            this.shortVer.Size = new System.Drawing.Size(47, 12);
            this.shortVer.TabIndex = 8;
            this.shortVer.Text = "短版本:";
            // 
            // bundleVer
            // 
            this.bundleVer.AutoSize = true;
            this.bundleVer.Location = new System.Drawing.Point(129, 188);
            this.bundleVer.Name = "bundleVer";
            this.bundleVer.Size = new System.Drawing.Size(71, 12);
            this.bundleVer.TabIndex = 9;
            this.bundleVer.Text = "Bundle版本:";
            // 
            // appName
            // 
            this.appName.AutoSize = true;
            this.appName.Location = new System.Drawing.Point(514, 188);
            this.appName.Name = "appName";
            this.appName.Size = new System.Drawing.Size(59, 12);
            this.appName.TabIndex = 10;
            this.appName.Text = "显示名称:";
            // 
            // identifier
            // 
            this.identifier.AutoSize = true;
            this.identifier.Location = new System.Drawing.Point(270, 188);
            this.identifier.Name = "identifier";
            this.identifier.Size = new System.Drawing.Size(59, 12);
            this.identifier.TabIndex = 11;
            this.identifier.Text = "BundleId:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(579, 185);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(137, 21);
            this.nameTextBox.TabIndex = 12;
            // 
            // btnGen
            // 
            this.btnGen.Location = new System.Drawing.Point(45, 477);
            this.btnGen.Name = "btnGen";
            this.btnGen.Size = new System.Drawing.Size(75, 23);
            this.btnGen.TabIndex = 13;
            this.btnGen.Text = "生成";
            this.btnGen.UseVisualStyleBackColor = true;
            this.btnGen.Click += new System.EventHandler(this.btnGen_Click);
            // 
            // clientVerUrl
            // 
            this.clientVerUrl.AutoSize = true;
            this.clientVerUrl.Location = new System.Drawing.Point(18, 161);
            this.clientVerUrl.Name = "clientVerUrl";
            this.clientVerUrl.Size = new System.Drawing.Size(107, 12);
            this.clientVerUrl.TabIndex = 14;
            this.clientVerUrl.Text = "ClientVersionUrl:";
            // 
            // textClientVerUrl
            // 
            this.textClientVerUrl.Location = new System.Drawing.Point(131, 158);
            this.textClientVerUrl.Name = "textClientVerUrl";
            this.textClientVerUrl.Size = new System.Drawing.Size(585, 21);
            this.textClientVerUrl.TabIndex = 15;
            // 
            // textBundleId
            // 
            this.textBundleId.Location = new System.Drawing.Point(335, 185);
            this.textBundleId.Name = "textBundleId";
            this.textBundleId.Size = new System.Drawing.Size(173, 21);
            this.textBundleId.TabIndex = 16;
            // 
            // urlSchemes
            // 
            this.urlSchemes.AutoGenerateColumns = false;
            this.urlSchemes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.urlSchemes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.identifierDataGridViewTextBoxColumn,
            this.uRLSchemesDataGridViewTextBoxColumn});
            this.urlSchemes.DataSource = this.uRLSchemeBindingSource;
            this.urlSchemes.Location = new System.Drawing.Point(743, 12);
            this.urlSchemes.Name = "urlSchemes";
            this.urlSchemes.RowTemplate.Height = 23;
            this.urlSchemes.Size = new System.Drawing.Size(407, 500);
            this.urlSchemes.TabIndex = 21;
            this.urlSchemes.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.urlSchemes_CellMouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemDelete.Text = "删除";
            // 
            // textSubAgentId
            // 
            this.textSubAgentId.Location = new System.Drawing.Point(335, 239);
            this.textSubAgentId.Name = "textSubAgentId";
            this.textSubAgentId.Size = new System.Drawing.Size(206, 21);
            this.textSubAgentId.TabIndex = 27;
            this.textSubAgentId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTuiId_KeyPress);
            // 
            // labelTuiId
            // 
            this.labelTuiId.AutoSize = true;
            this.labelTuiId.Location = new System.Drawing.Point(270, 242);
            this.labelTuiId.Name = "labelTuiId";
            this.labelTuiId.Size = new System.Drawing.Size(59, 12);
            this.labelTuiId.TabIndex = 26;
            this.labelTuiId.Text = "推广员Id:";
            // 
            // textCornerIcon
            // 
            this.textCornerIcon.Location = new System.Drawing.Point(131, 113);
            this.textCornerIcon.Name = "textCornerIcon";
            this.textCornerIcon.ReadOnly = true;
            this.textCornerIcon.Size = new System.Drawing.Size(585, 21);
            this.textCornerIcon.TabIndex = 29;
            // 
            // buttonCornerIcon
            // 
            this.buttonCornerIcon.Location = new System.Drawing.Point(12, 113);
            this.buttonCornerIcon.Name = "buttonCornerIcon";
            this.buttonCornerIcon.Size = new System.Drawing.Size(75, 23);
            this.buttonCornerIcon.TabIndex = 28;
            this.buttonCornerIcon.Text = "选择角标";
            this.buttonCornerIcon.UseVisualStyleBackColor = true;
            this.buttonCornerIcon.Click += new System.EventHandler(this.buttonCornerIcon_Click);
            // 
            // textOpenInstall
            // 
            this.textOpenInstall.Enabled = false;
            this.textOpenInstall.Location = new System.Drawing.Point(335, 212);
            this.textOpenInstall.Name = "textOpenInstall";
            this.textOpenInstall.Size = new System.Drawing.Size(173, 21);
            this.textOpenInstall.TabIndex = 31;
            this.textOpenInstall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textOpenInstall_KeyUp);
            // 
            // labelOpenInstall
            // 
            this.labelOpenInstall.AutoSize = true;
            this.labelOpenInstall.Location = new System.Drawing.Point(252, 215);
            this.labelOpenInstall.Name = "labelOpenInstall";
            this.labelOpenInstall.Size = new System.Drawing.Size(77, 12);
            this.labelOpenInstall.TabIndex = 30;
            this.labelOpenInstall.Text = "OpenInstall:";
            // 
            // identifierDataGridViewTextBoxColumn
            // 
            this.identifierDataGridViewTextBoxColumn.DataPropertyName = "Identifier";
            this.identifierDataGridViewTextBoxColumn.HeaderText = "Identifier";
            this.identifierDataGridViewTextBoxColumn.Name = "identifierDataGridViewTextBoxColumn";
            // 
            // uRLSchemesDataGridViewTextBoxColumn
            // 
            this.uRLSchemesDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.uRLSchemesDataGridViewTextBoxColumn.DataPropertyName = "URLSchemes";
            this.uRLSchemesDataGridViewTextBoxColumn.HeaderText = "URLSchemes";
            this.uRLSchemesDataGridViewTextBoxColumn.Name = "uRLSchemesDataGridViewTextBoxColumn";
            // 
            // uRLSchemeBindingSource
            // 
            this.uRLSchemeBindingSource.DataSource = typeof(IPAHelper.URLScheme);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 543);
            this.Controls.Add(this.textOpenInstall);
            this.Controls.Add(this.labelOpenInstall);
            this.Controls.Add(this.textCornerIcon);
            this.Controls.Add(this.buttonCornerIcon);
            this.Controls.Add(this.textSubAgentId);
            this.Controls.Add(this.labelTuiId);
            this.Controls.Add(this.urlSchemes);
            this.Controls.Add(this.textBundleId);
            this.Controls.Add(this.textClientVerUrl);
            this.Controls.Add(this.clientVerUrl);
            this.Controls.Add(this.btnGen);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.identifier);
            this.Controls.Add(this.appName);
            this.Controls.Add(this.bundleVer);
            this.Controls.Add(this.shortVer);
            this.Controls.Add(this.textSplash);
            this.Controls.Add(this.btnOpenSplash);
            this.Controls.Add(this.splashPic);
            this.Controls.Add(this.iconPic);
            this.Controls.Add(this.textIcon);
            this.Controls.Add(this.textIpa);
            this.Controls.Add(this.btnOpenIcon);
            this.Controls.Add(this.btnOpenIpa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IPAHelper";
            ((System.ComponentModel.ISupportInitialize)(this.iconPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splashPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlSchemes)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uRLSchemeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOpenIpa;
        private System.Windows.Forms.Button btnOpenIcon;
        private System.Windows.Forms.TextBox textIpa;
        private System.Windows.Forms.TextBox textIcon;
        private System.Windows.Forms.PictureBox iconPic;
        private System.Windows.Forms.PictureBox splashPic;
        private System.Windows.Forms.Button btnOpenSplash;
        private System.Windows.Forms.TextBox textSplash;
        private System.Windows.Forms.Label shortVer;
        private System.Windows.Forms.Label bundleVer;
        private System.Windows.Forms.Label appName;
        private System.Windows.Forms.Label identifier;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button btnGen;
        private System.Windows.Forms.Label clientVerUrl;
        private System.Windows.Forms.TextBox textClientVerUrl;
        private System.Windows.Forms.TextBox textBundleId;
        private System.Windows.Forms.DataGridView urlSchemes;
        private System.Windows.Forms.BindingSource uRLSchemeBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uRLSchemesDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.TextBox textSubAgentId;
        private System.Windows.Forms.Label labelTuiId;
        private System.Windows.Forms.TextBox textCornerIcon;
        private System.Windows.Forms.Button buttonCornerIcon;
        private System.Windows.Forms.TextBox textOpenInstall;
        private System.Windows.Forms.Label labelOpenInstall;
    }
}
