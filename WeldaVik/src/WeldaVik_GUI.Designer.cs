namespace WeldaVik
{
    partial class WeldaVik_GUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldaVik_GUI));
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelOptionsBodyLogFeed = new System.Windows.Forms.Panel();
            this.iconButtonFeedback = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyLogSupport = new System.Windows.Forms.Panel();
            this.iconButtonSupport = new FontAwesome.Sharp.IconButton();
            this.panelOptionsFooter = new System.Windows.Forms.Panel();
            this.btnExit = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyLogOptions = new System.Windows.Forms.Panel();
            this.groupLogging = new System.Windows.Forms.GroupBox();
            this.buttonSelectLogDir = new FontAwesome.Sharp.IconButton();
            this.cboLoggingLevel = new System.Windows.Forms.ComboBox();
            this.textLogFileName = new System.Windows.Forms.TextBox();
            this.textLogDir = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.labLoggingDir = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.panelOptionsBodyLog = new System.Windows.Forms.Panel();
            this.iconBtnLogging = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyConnOpt = new System.Windows.Forms.Panel();
            this.groupConnection = new System.Windows.Forms.GroupBox();
            this.RemoveFile = new FontAwesome.Sharp.IconButton();
            this.EditFile = new FontAwesome.Sharp.IconButton();
            this.FileAdd = new FontAwesome.Sharp.IconButton();
            this.ConFileDropDown = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textConnFileName = new System.Windows.Forms.TextBox();
            this.btnSelectConn = new FontAwesome.Sharp.IconButton();
            this.lblDir = new System.Windows.Forms.Label();
            this.panelOptionsBodyConn = new System.Windows.Forms.Panel();
            this.iconBtnConnection = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyDBConstOpt = new System.Windows.Forms.Panel();
            this.groupFKs = new System.Windows.Forms.GroupBox();
            this.checkFKs = new System.Windows.Forms.CheckBox();
            this.checkIgnoreNullFKs = new System.Windows.Forms.CheckBox();
            this.checkWarnNullableFKs = new System.Windows.Forms.CheckBox();
            this.groupUCs = new System.Windows.Forms.GroupBox();
            this.checkUCs = new System.Windows.Forms.CheckBox();
            this.checkWarnNoUCs = new System.Windows.Forms.CheckBox();
            this.checkWarnNullableUCs = new System.Windows.Forms.CheckBox();
            this.groupPKs = new System.Windows.Forms.GroupBox();
            this.checkWarnNoPKs = new System.Windows.Forms.CheckBox();
            this.checkPKs = new System.Windows.Forms.CheckBox();
            this.panelOptionsBodyDBConst = new System.Windows.Forms.Panel();
            this.iconBtnConstraints = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyUpload = new System.Windows.Forms.Panel();
            this.btnLoadOptions = new FontAwesome.Sharp.IconButton();
            this.btnSaveOptions = new FontAwesome.Sharp.IconButton();
            this.panelOptionsHeader = new System.Windows.Forms.Panel();
            this.labelVersion1 = new System.Windows.Forms.Label();
            this.labelAppHeader1 = new System.Windows.Forms.Label();
            this.iconButtonMenu = new FontAwesome.Sharp.IconButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelAppHeader = new System.Windows.Forms.Label();
            this.iconButtonMenu1 = new FontAwesome.Sharp.IconButton();
            this.iconButtonMinimise = new FontAwesome.Sharp.IconButton();
            this.iconButtonMaximise = new FontAwesome.Sharp.IconButton();
            this.iconButtonClose = new FontAwesome.Sharp.IconButton();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnValidate = new FontAwesome.Sharp.IconButton();
            this.btnSave = new FontAwesome.Sharp.IconButton();
            this.panelDb = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.openConnectionFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogLogDir = new System.Windows.Forms.FolderBrowserDialog();
            this.openOptionsFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveOptionsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveReportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ToolTip1 = new System.Windows.Forms.ToolTip();
            this.panelOptionsBodyFilter = new System.Windows.Forms.Panel();
            this.iconButtonFilter = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyFilterOpt = new System.Windows.Forms.Panel();
            this.groupBoxFilter = new System.Windows.Forms.GroupBox();
            this.cbTables = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSchemas = new System.Windows.Forms.ComboBox();
            this.panelOptions.SuspendLayout();
            this.panelOptionsBodyLogFeed.SuspendLayout();
            this.panelOptionsBodyLogSupport.SuspendLayout();
            this.panelOptionsFooter.SuspendLayout();
            this.panelOptionsBodyLogOptions.SuspendLayout();
            this.groupLogging.SuspendLayout();
            this.panelOptionsBodyLog.SuspendLayout();
            this.panelOptionsBodyConnOpt.SuspendLayout();
            this.groupConnection.SuspendLayout();
            this.panelOptionsBodyConn.SuspendLayout();
            this.panelOptionsBodyDBConstOpt.SuspendLayout();
            this.groupFKs.SuspendLayout();
            this.groupUCs.SuspendLayout();
            this.groupPKs.SuspendLayout();
            this.panelOptionsBodyDBConst.SuspendLayout();
            this.panelOptionsBodyUpload.SuspendLayout();
            this.panelOptionsHeader.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelDb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelOptionsBodyFilter.SuspendLayout();
            this.panelOptionsBodyFilterOpt.SuspendLayout();
            this.groupBoxFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOptions
            // 
            this.panelOptions.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.panelOptions.Controls.Add(this.panelOptionsBodyFilterOpt);
            this.panelOptions.Controls.Add(this.panelOptionsBodyFilter);
            this.panelOptions.Controls.Add(this.panelOptionsBodyLogFeed);
            this.panelOptions.Controls.Add(this.panelOptionsBodyLogSupport);
            this.panelOptions.Controls.Add(this.panelOptionsFooter);
            this.panelOptions.Controls.Add(this.panelOptionsBodyLogOptions);
            this.panelOptions.Controls.Add(this.panelOptionsBodyLog);
            this.panelOptions.Controls.Add(this.panelOptionsBodyConnOpt);
            this.panelOptions.Controls.Add(this.panelOptionsBodyConn);
            this.panelOptions.Controls.Add(this.panelOptionsBodyDBConstOpt);
            this.panelOptions.Controls.Add(this.panelOptionsBodyDBConst);
            this.panelOptions.Controls.Add(this.panelOptionsBodyUpload);
            this.panelOptions.Controls.Add(this.panelOptionsHeader);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(448, 1125);
            this.panelOptions.TabIndex = 0;
            // 
            // panelOptionsBodyLogFeed
            // 
            this.panelOptionsBodyLogFeed.Controls.Add(this.iconButtonFeedback);
            this.panelOptionsBodyLogFeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyLogFeed.Location = new System.Drawing.Point(0, 1106);
            this.panelOptionsBodyLogFeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelOptionsBodyLogFeed.Name = "panelOptionsBodyLogFeed";
            this.panelOptionsBodyLogFeed.Size = new System.Drawing.Size(448, 60);
            this.panelOptionsBodyLogFeed.TabIndex = 10;
            // 
            // iconButtonFeedback
            // 
            this.iconButtonFeedback.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconButtonFeedback.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconButtonFeedback.FlatAppearance.BorderSize = 0;
            this.iconButtonFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonFeedback.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonFeedback.ForeColor = System.Drawing.Color.LightGray;
            this.iconButtonFeedback.IconChar = FontAwesome.Sharp.IconChar.Comments;
            this.iconButtonFeedback.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonFeedback.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonFeedback.IconSize = 28;
            this.iconButtonFeedback.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconButtonFeedback.Location = new System.Drawing.Point(0, 0);
            this.iconButtonFeedback.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonFeedback.Name = "iconButtonFeedback";
            this.iconButtonFeedback.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconButtonFeedback.Size = new System.Drawing.Size(448, 49);
            this.iconButtonFeedback.TabIndex = 11;
            this.iconButtonFeedback.Tag = "Feedback";
            this.iconButtonFeedback.Text = "Feedback";
            this.iconButtonFeedback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconButtonFeedback.UseVisualStyleBackColor = false;
            this.iconButtonFeedback.Click += new System.EventHandler(this.iconButtonFeedback_Click);
            // 
            // panelOptionsBodyLogSupport
            // 
            this.panelOptionsBodyLogSupport.Controls.Add(this.iconButtonSupport);
            this.panelOptionsBodyLogSupport.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyLogSupport.Location = new System.Drawing.Point(0, 1048);
            this.panelOptionsBodyLogSupport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelOptionsBodyLogSupport.Name = "panelOptionsBodyLogSupport";
            this.panelOptionsBodyLogSupport.Size = new System.Drawing.Size(448, 58);
            this.panelOptionsBodyLogSupport.TabIndex = 9;
            // 
            // iconButtonSupport
            // 
            this.iconButtonSupport.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconButtonSupport.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconButtonSupport.FlatAppearance.BorderSize = 0;
            this.iconButtonSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonSupport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonSupport.ForeColor = System.Drawing.Color.LightGray;
            this.iconButtonSupport.IconChar = FontAwesome.Sharp.IconChar.Headset;
            this.iconButtonSupport.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonSupport.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonSupport.IconSize = 28;
            this.iconButtonSupport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconButtonSupport.Location = new System.Drawing.Point(0, 0);
            this.iconButtonSupport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonSupport.Name = "iconButtonSupport";
            this.iconButtonSupport.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconButtonSupport.Size = new System.Drawing.Size(448, 49);
            this.iconButtonSupport.TabIndex = 10;
            this.iconButtonSupport.Tag = "Knowledgebase";
            this.iconButtonSupport.Text = "Support";
            this.iconButtonSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconButtonSupport.UseVisualStyleBackColor = false;
            this.iconButtonSupport.Click += new System.EventHandler(this.iconButtonSupport_Click);
            // 
            // panelOptionsFooter
            // 
            this.panelOptionsFooter.Controls.Add(this.btnExit);
            this.panelOptionsFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOptionsFooter.Location = new System.Drawing.Point(0, 1036);
            this.panelOptionsFooter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsFooter.Name = "panelOptionsFooter";
            this.panelOptionsFooter.Size = new System.Drawing.Size(448, 89);
            this.panelOptionsFooter.TabIndex = 8;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.LightGray;
            this.btnExit.IconChar = FontAwesome.Sharp.IconChar.ArrowRightFromBracket;
            this.btnExit.IconColor = System.Drawing.Color.LightGray;
            this.btnExit.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnExit.IconSize = 30;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(0, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnExit.Size = new System.Drawing.Size(448, 54);
            this.btnExit.TabIndex = 9;
            this.btnExit.Tag = "Exit";
            this.btnExit.Text = "Exit";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelOptionsBodyLogOptions
            // 
            this.panelOptionsBodyLogOptions.Controls.Add(this.groupLogging);
            this.panelOptionsBodyLogOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyLogOptions.Location = new System.Drawing.Point(0, 876);
            this.panelOptionsBodyLogOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyLogOptions.Name = "panelOptionsBodyLogOptions";
            this.panelOptionsBodyLogOptions.Size = new System.Drawing.Size(448, 172);
            this.panelOptionsBodyLogOptions.TabIndex = 7;
            // 
            // groupLogging
            // 
            this.groupLogging.Controls.Add(this.buttonSelectLogDir);
            this.groupLogging.Controls.Add(this.cboLoggingLevel);
            this.groupLogging.Controls.Add(this.textLogFileName);
            this.groupLogging.Controls.Add(this.textLogDir);
            this.groupLogging.Controls.Add(this.lblFileName);
            this.groupLogging.Controls.Add(this.labLoggingDir);
            this.groupLogging.Controls.Add(this.lblLevel);
            this.groupLogging.ForeColor = System.Drawing.Color.LightGray;
            this.groupLogging.Location = new System.Drawing.Point(12, 5);
            this.groupLogging.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupLogging.Name = "groupLogging";
            this.groupLogging.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupLogging.Size = new System.Drawing.Size(426, 160);
            this.groupLogging.TabIndex = 8;
            this.groupLogging.TabStop = false;
            // 
            // buttonSelectLogDir
            // 
            this.buttonSelectLogDir.FlatAppearance.BorderSize = 0;
            this.buttonSelectLogDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectLogDir.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            this.buttonSelectLogDir.IconColor = System.Drawing.Color.LightGray;
            this.buttonSelectLogDir.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.buttonSelectLogDir.IconSize = 35;
            this.buttonSelectLogDir.Location = new System.Drawing.Point(375, 75);
            this.buttonSelectLogDir.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonSelectLogDir.Name = "buttonSelectLogDir";
            this.buttonSelectLogDir.Size = new System.Drawing.Size(32, 29);
            this.buttonSelectLogDir.TabIndex = 7;
            this.buttonSelectLogDir.UseVisualStyleBackColor = true;
            this.buttonSelectLogDir.Click += new System.EventHandler(this.buttonSelectLogDir_Click);
            // 
            // cboLoggingLevel
            // 
            this.cboLoggingLevel.DisplayMember = "Info";
            this.cboLoggingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLoggingLevel.FormattingEnabled = true;
            this.cboLoggingLevel.Items.AddRange(new object[] {
            "Info",
            "Warning",
            "Error",
            "Critical",
            "Debug",
            "None"});
            this.cboLoggingLevel.Location = new System.Drawing.Point(84, 31);
            this.cboLoggingLevel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboLoggingLevel.Name = "cboLoggingLevel";
            this.cboLoggingLevel.Size = new System.Drawing.Size(320, 28);
            this.cboLoggingLevel.TabIndex = 5;
            // 
            // textLogFileName
            // 
            this.textLogFileName.Location = new System.Drawing.Point(84, 112);
            this.textLogFileName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textLogFileName.Name = "textLogFileName";
            this.textLogFileName.Size = new System.Drawing.Size(320, 26);
            this.textLogFileName.TabIndex = 4;
            this.textLogFileName.Text = "sdi-log-{$datetime:24h}.log";
            // 
            // textLogDir
            // 
            this.textLogDir.Location = new System.Drawing.Point(84, 74);
            this.textLogDir.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textLogDir.Name = "textLogDir";
            this.textLogDir.Size = new System.Drawing.Size(282, 26);
            this.textLogDir.TabIndex = 3;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = System.Drawing.Color.LightGray;
            this.lblFileName.Location = new System.Drawing.Point(8, 112);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(75, 25);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "Name :";
            // 
            // labLoggingDir
            // 
            this.labLoggingDir.AutoSize = true;
            this.labLoggingDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labLoggingDir.ForeColor = System.Drawing.Color.LightGray;
            this.labLoggingDir.Location = new System.Drawing.Point(8, 74);
            this.labLoggingDir.Name = "labLoggingDir";
            this.labLoggingDir.Size = new System.Drawing.Size(47, 25);
            this.labLoggingDir.TabIndex = 1;
            this.labLoggingDir.Text = "Dir :";
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevel.ForeColor = System.Drawing.Color.LightGray;
            this.lblLevel.Location = new System.Drawing.Point(8, 31);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(70, 25);
            this.lblLevel.TabIndex = 0;
            this.lblLevel.Text = "Level :";
            // 
            // panelOptionsBodyLog
            // 
            this.panelOptionsBodyLog.Controls.Add(this.iconBtnLogging);
            this.panelOptionsBodyLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyLog.Location = new System.Drawing.Point(0, 818);
            this.panelOptionsBodyLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyLog.Name = "panelOptionsBodyLog";
            this.panelOptionsBodyLog.Size = new System.Drawing.Size(448, 58);
            this.panelOptionsBodyLog.TabIndex = 6;
            // 
            // iconBtnLogging
            // 
            this.iconBtnLogging.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconBtnLogging.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconBtnLogging.FlatAppearance.BorderSize = 0;
            this.iconBtnLogging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconBtnLogging.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconBtnLogging.ForeColor = System.Drawing.Color.LightGray;
            this.iconBtnLogging.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            this.iconBtnLogging.IconColor = System.Drawing.Color.LightGray;
            this.iconBtnLogging.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconBtnLogging.IconSize = 30;
            this.iconBtnLogging.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconBtnLogging.Location = new System.Drawing.Point(0, 0);
            this.iconBtnLogging.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconBtnLogging.Name = "iconBtnLogging";
            this.iconBtnLogging.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconBtnLogging.Size = new System.Drawing.Size(448, 49);
            this.iconBtnLogging.TabIndex = 9;
            this.iconBtnLogging.Tag = " Logging";
            this.iconBtnLogging.Text = " Logging";
            this.iconBtnLogging.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconBtnLogging.UseVisualStyleBackColor = false;
            this.iconBtnLogging.Click += new System.EventHandler(this.iconBtnLogging_Click);
            // 
            // panelOptionsBodyConnOpt
            // 
            this.panelOptionsBodyConnOpt.Controls.Add(this.groupConnection);
            this.panelOptionsBodyConnOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyConnOpt.Location = new System.Drawing.Point(0, 687);
            this.panelOptionsBodyConnOpt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyConnOpt.Name = "panelOptionsBodyConnOpt";
            this.panelOptionsBodyConnOpt.Size = new System.Drawing.Size(448, 131);
            this.panelOptionsBodyConnOpt.TabIndex = 5;
            // 
            // groupConnection
            // 
            this.groupConnection.Controls.Add(this.RemoveFile);
            this.groupConnection.Controls.Add(this.EditFile);
            this.groupConnection.Controls.Add(this.FileAdd);
            this.groupConnection.Controls.Add(this.ConFileDropDown);
            this.groupConnection.Controls.Add(this.label1);
            this.groupConnection.Controls.Add(this.textConnFileName);
            this.groupConnection.Controls.Add(this.btnSelectConn);
            this.groupConnection.Controls.Add(this.lblDir);
            this.groupConnection.ForeColor = System.Drawing.Color.LightGray;
            this.groupConnection.Location = new System.Drawing.Point(12, 5);
            this.groupConnection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupConnection.Name = "groupConnection";
            this.groupConnection.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupConnection.Size = new System.Drawing.Size(426, 112);
            this.groupConnection.TabIndex = 8;
            this.groupConnection.TabStop = false;
            // 
            // RemoveFile
            // 
            this.RemoveFile.FlatAppearance.BorderSize = 0;
            this.RemoveFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveFile.IconChar = FontAwesome.Sharp.IconChar.FileCircleMinus;
            this.RemoveFile.IconColor = System.Drawing.Color.LightGray;
            this.RemoveFile.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.RemoveFile.IconSize = 35;
            this.RemoveFile.Location = new System.Drawing.Point(388, 64);
            this.RemoveFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RemoveFile.Name = "RemoveFile";
            this.RemoveFile.Size = new System.Drawing.Size(32, 29);
            this.RemoveFile.TabIndex = 18;
            this.RemoveFile.UseVisualStyleBackColor = true;
            this.RemoveFile.Visible = false;
            this.RemoveFile.Click += new System.EventHandler(this.RemoveFile_Click);
            // 
            // EditFile
            // 
            this.EditFile.FlatAppearance.BorderSize = 0;
            this.EditFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditFile.IconChar = FontAwesome.Sharp.IconChar.FilePen;
            this.EditFile.IconColor = System.Drawing.Color.LightGray;
            this.EditFile.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.EditFile.IconSize = 35;
            this.EditFile.Location = new System.Drawing.Point(351, 64);
            this.EditFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.EditFile.Name = "EditFile";
            this.EditFile.Size = new System.Drawing.Size(32, 29);
            this.EditFile.TabIndex = 16;
            this.EditFile.UseVisualStyleBackColor = true;
            this.EditFile.Visible = false;
            this.EditFile.Click += new System.EventHandler(this.EditFile_Click);
            // 
            // FileAdd
            // 
            this.FileAdd.FlatAppearance.BorderSize = 0;
            this.FileAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FileAdd.IconChar = FontAwesome.Sharp.IconChar.FileCirclePlus;
            this.FileAdd.IconColor = System.Drawing.Color.LightGray;
            this.FileAdd.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.FileAdd.IconSize = 35;
            this.FileAdd.Location = new System.Drawing.Point(351, 64);
            this.FileAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.FileAdd.Name = "FileAdd";
            this.FileAdd.Size = new System.Drawing.Size(32, 29);
            this.FileAdd.TabIndex = 15;
            this.FileAdd.UseVisualStyleBackColor = true;
            this.FileAdd.Click += new System.EventHandler(this.FileAdd_Click);
            // 
            // ConFileDropDown
            // 
            this.ConFileDropDown.DisplayMember = "Info";
            this.ConFileDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConFileDropDown.FormattingEnabled = true;
            this.ConFileDropDown.Location = new System.Drawing.Point(79, 65);
            this.ConFileDropDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ConFileDropDown.Name = "ConFileDropDown";
            this.ConFileDropDown.Size = new System.Drawing.Size(265, 28);
            this.ConFileDropDown.TabIndex = 14;
            this.ConFileDropDown.SelectedIndexChanged += new System.EventHandler(this.ConFileDropDown_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(8, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 25);
            this.label1.TabIndex = 13;
            this.label1.Text = "User :";
            // 
            // textConnFileName
            // 
            this.textConnFileName.BackColor = System.Drawing.Color.White;
            this.textConnFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textConnFileName.Location = new System.Drawing.Point(79, 28);
            this.textConnFileName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textConnFileName.Name = "textConnFileName";
            this.textConnFileName.ReadOnly = true;
            this.textConnFileName.Size = new System.Drawing.Size(265, 26);
            this.textConnFileName.TabIndex = 12;
            // 
            // btnSelectConn
            // 
            this.btnSelectConn.FlatAppearance.BorderSize = 0;
            this.btnSelectConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectConn.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            this.btnSelectConn.IconColor = System.Drawing.Color.LightGray;
            this.btnSelectConn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSelectConn.IconSize = 35;
            this.btnSelectConn.Location = new System.Drawing.Point(351, 28);
            this.btnSelectConn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSelectConn.Name = "btnSelectConn";
            this.btnSelectConn.Size = new System.Drawing.Size(32, 29);
            this.btnSelectConn.TabIndex = 10;
            this.btnSelectConn.UseVisualStyleBackColor = true;
            this.btnSelectConn.Click += new System.EventHandler(this.btnSelectConn_Click);
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDir.ForeColor = System.Drawing.Color.LightGray;
            this.lblDir.Location = new System.Drawing.Point(8, 29);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(64, 25);
            this.lblDir.TabIndex = 8;
            this.lblDir.Text = "File   :";
            // 
            // panelOptionsBodyConn
            // 
            this.panelOptionsBodyConn.Controls.Add(this.iconBtnConnection);
            this.panelOptionsBodyConn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyConn.Location = new System.Drawing.Point(0, 622);
            this.panelOptionsBodyConn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyConn.Name = "panelOptionsBodyConn";
            this.panelOptionsBodyConn.Size = new System.Drawing.Size(448, 65);
            this.panelOptionsBodyConn.TabIndex = 4;
            // 
            // iconBtnConnection
            // 
            this.iconBtnConnection.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconBtnConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconBtnConnection.FlatAppearance.BorderSize = 0;
            this.iconBtnConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconBtnConnection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconBtnConnection.ForeColor = System.Drawing.Color.LightGray;
            this.iconBtnConnection.IconChar = FontAwesome.Sharp.IconChar.Database;
            this.iconBtnConnection.IconColor = System.Drawing.Color.LightGray;
            this.iconBtnConnection.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconBtnConnection.IconSize = 30;
            this.iconBtnConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconBtnConnection.Location = new System.Drawing.Point(0, 0);
            this.iconBtnConnection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconBtnConnection.Name = "iconBtnConnection";
            this.iconBtnConnection.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconBtnConnection.Size = new System.Drawing.Size(448, 54);
            this.iconBtnConnection.TabIndex = 8;
            this.iconBtnConnection.Tag = " Connection";
            this.iconBtnConnection.Text = " Connection";
            this.iconBtnConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconBtnConnection.UseVisualStyleBackColor = false;
            this.iconBtnConnection.Click += new System.EventHandler(this.iconBtnConnection_Click);
            // 
            // panelOptionsBodyDBConstOpt
            // 
            this.panelOptionsBodyDBConstOpt.Controls.Add(this.groupFKs);
            this.panelOptionsBodyDBConstOpt.Controls.Add(this.groupUCs);
            this.panelOptionsBodyDBConstOpt.Controls.Add(this.groupPKs);
            this.panelOptionsBodyDBConstOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyDBConstOpt.Location = new System.Drawing.Point(0, 207);
            this.panelOptionsBodyDBConstOpt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyDBConstOpt.Name = "panelOptionsBodyDBConstOpt";
            this.panelOptionsBodyDBConstOpt.Size = new System.Drawing.Size(448, 415);
            this.panelOptionsBodyDBConstOpt.TabIndex = 3;
            // 
            // groupFKs
            // 
            this.groupFKs.Controls.Add(this.checkFKs);
            this.groupFKs.Controls.Add(this.checkIgnoreNullFKs);
            this.groupFKs.Controls.Add(this.checkWarnNullableFKs);
            this.groupFKs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupFKs.ForeColor = System.Drawing.Color.LightGray;
            this.groupFKs.Location = new System.Drawing.Point(12, 266);
            this.groupFKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupFKs.Name = "groupFKs";
            this.groupFKs.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupFKs.Size = new System.Drawing.Size(426, 140);
            this.groupFKs.TabIndex = 12;
            this.groupFKs.TabStop = false;
            this.groupFKs.Text = "Foreign Keys";
            // 
            // checkFKs
            // 
            this.checkFKs.AutoSize = true;
            this.checkFKs.Checked = true;
            this.checkFKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFKs.ForeColor = System.Drawing.Color.LightGray;
            this.checkFKs.Location = new System.Drawing.Point(22, 31);
            this.checkFKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkFKs.Name = "checkFKs";
            this.checkFKs.Size = new System.Drawing.Size(216, 29);
            this.checkFKs.TabIndex = 3;
            this.checkFKs.Text = "Check Foreign Keys";
            this.checkFKs.UseVisualStyleBackColor = true;
            this.checkFKs.CheckedChanged += new System.EventHandler(this.checkFKs_CheckedChanged);
            // 
            // checkIgnoreNullFKs
            // 
            this.checkIgnoreNullFKs.AutoSize = true;
            this.checkIgnoreNullFKs.Checked = true;
            this.checkIgnoreNullFKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIgnoreNullFKs.Location = new System.Drawing.Point(22, 66);
            this.checkIgnoreNullFKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkIgnoreNullFKs.Name = "checkIgnoreNullFKs";
            this.checkIgnoreNullFKs.Size = new System.Drawing.Size(228, 29);
            this.checkIgnoreNullFKs.TabIndex = 0;
            this.checkIgnoreNullFKs.Text = "Ignore Null FK Values";
            this.checkIgnoreNullFKs.UseVisualStyleBackColor = true;
            this.checkIgnoreNullFKs.CheckedChanged += new System.EventHandler(this.checkIgnoreNullFKs_CheckedChanged);
            // 
            // checkWarnNullableFKs
            // 
            this.checkWarnNullableFKs.AutoSize = true;
            this.checkWarnNullableFKs.Location = new System.Drawing.Point(22, 102);
            this.checkWarnNullableFKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkWarnNullableFKs.Name = "checkWarnNullableFKs";
            this.checkWarnNullableFKs.Size = new System.Drawing.Size(304, 29);
            this.checkWarnNullableFKs.TabIndex = 8;
            this.checkWarnNullableFKs.Text = "Warn On Nullable Foreign Key";
            this.checkWarnNullableFKs.UseVisualStyleBackColor = true;
            this.checkWarnNullableFKs.CheckedChanged += new System.EventHandler(this.checkWarnNullableFKs_CheckedChanged);
            // 
            // groupUCs
            // 
            this.groupUCs.Controls.Add(this.checkUCs);
            this.groupUCs.Controls.Add(this.checkWarnNoUCs);
            this.groupUCs.Controls.Add(this.checkWarnNullableUCs);
            this.groupUCs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupUCs.ForeColor = System.Drawing.Color.LightGray;
            this.groupUCs.Location = new System.Drawing.Point(12, 118);
            this.groupUCs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupUCs.Name = "groupUCs";
            this.groupUCs.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupUCs.Size = new System.Drawing.Size(426, 145);
            this.groupUCs.TabIndex = 11;
            this.groupUCs.TabStop = false;
            this.groupUCs.Text = "Unique Constraints";
            // 
            // checkUCs
            // 
            this.checkUCs.AutoSize = true;
            this.checkUCs.Checked = true;
            this.checkUCs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkUCs.Location = new System.Drawing.Point(22, 31);
            this.checkUCs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkUCs.Name = "checkUCs";
            this.checkUCs.Size = new System.Drawing.Size(266, 29);
            this.checkUCs.TabIndex = 2;
            this.checkUCs.Text = "Check Unique Constraints";
            this.checkUCs.UseVisualStyleBackColor = true;
            this.checkUCs.CheckedChanged += new System.EventHandler(this.checkUCs_CheckedChanged);
            // 
            // checkWarnNoUCs
            // 
            this.checkWarnNoUCs.AutoSize = true;
            this.checkWarnNoUCs.Location = new System.Drawing.Point(22, 68);
            this.checkWarnNoUCs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkWarnNoUCs.Name = "checkWarnNoUCs";
            this.checkWarnNoUCs.Size = new System.Drawing.Size(309, 29);
            this.checkWarnNoUCs.TabIndex = 6;
            this.checkWarnNoUCs.Text = "Warn On No Unique Constraint";
            this.checkWarnNoUCs.UseVisualStyleBackColor = true;
            this.checkWarnNoUCs.CheckedChanged += new System.EventHandler(this.checkWarnNoUCs_CheckedChanged);
            // 
            // checkWarnNullableUCs
            // 
            this.checkWarnNullableUCs.AutoSize = true;
            this.checkWarnNullableUCs.Location = new System.Drawing.Point(22, 102);
            this.checkWarnNullableUCs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkWarnNullableUCs.Name = "checkWarnNullableUCs";
            this.checkWarnNullableUCs.Size = new System.Drawing.Size(354, 29);
            this.checkWarnNullableUCs.TabIndex = 7;
            this.checkWarnNullableUCs.Text = "Warn On Nullable Unique Constraint";
            this.checkWarnNullableUCs.UseVisualStyleBackColor = true;
            this.checkWarnNullableUCs.CheckedChanged += new System.EventHandler(this.checkWarnNullableUCs_CheckedChanged);
            // 
            // groupPKs
            // 
            this.groupPKs.Controls.Add(this.checkWarnNoPKs);
            this.groupPKs.Controls.Add(this.checkPKs);
            this.groupPKs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPKs.ForeColor = System.Drawing.Color.LightGray;
            this.groupPKs.Location = new System.Drawing.Point(12, 5);
            this.groupPKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupPKs.Name = "groupPKs";
            this.groupPKs.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupPKs.Size = new System.Drawing.Size(426, 109);
            this.groupPKs.TabIndex = 10;
            this.groupPKs.TabStop = false;
            this.groupPKs.Text = "Primary Keys";
            // 
            // checkWarnNoPKs
            // 
            this.checkWarnNoPKs.AutoSize = true;
            this.checkWarnNoPKs.Location = new System.Drawing.Point(22, 66);
            this.checkWarnNoPKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkWarnNoPKs.Name = "checkWarnNoPKs";
            this.checkWarnNoPKs.Size = new System.Drawing.Size(259, 29);
            this.checkWarnNoPKs.TabIndex = 5;
            this.checkWarnNoPKs.Text = "Warn On No Primary Key";
            this.checkWarnNoPKs.UseVisualStyleBackColor = true;
            this.checkWarnNoPKs.CheckedChanged += new System.EventHandler(this.checkWarnNoPKs_CheckedChanged);
            // 
            // checkPKs
            // 
            this.checkPKs.AutoSize = true;
            this.checkPKs.Checked = true;
            this.checkPKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPKs.Location = new System.Drawing.Point(22, 31);
            this.checkPKs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkPKs.Name = "checkPKs";
            this.checkPKs.Size = new System.Drawing.Size(216, 29);
            this.checkPKs.TabIndex = 1;
            this.checkPKs.Text = "Check Primary Keys";
            this.checkPKs.UseVisualStyleBackColor = true;
            this.checkPKs.CheckedChanged += new System.EventHandler(this.checkPKs_CheckedChanged);
            // 
            // panelOptionsBodyDBConst
            // 
            this.panelOptionsBodyDBConst.Controls.Add(this.iconBtnConstraints);
            this.panelOptionsBodyDBConst.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyDBConst.Location = new System.Drawing.Point(0, 142);
            this.panelOptionsBodyDBConst.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyDBConst.Name = "panelOptionsBodyDBConst";
            this.panelOptionsBodyDBConst.Size = new System.Drawing.Size(448, 65);
            this.panelOptionsBodyDBConst.TabIndex = 2;
            // 
            // iconBtnConstraints
            // 
            this.iconBtnConstraints.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconBtnConstraints.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconBtnConstraints.FlatAppearance.BorderSize = 0;
            this.iconBtnConstraints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconBtnConstraints.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconBtnConstraints.ForeColor = System.Drawing.Color.LightGray;
            this.iconBtnConstraints.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
            this.iconBtnConstraints.IconColor = System.Drawing.Color.LightGray;
            this.iconBtnConstraints.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconBtnConstraints.IconSize = 30;
            this.iconBtnConstraints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconBtnConstraints.Location = new System.Drawing.Point(0, 0);
            this.iconBtnConstraints.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconBtnConstraints.Name = "iconBtnConstraints";
            this.iconBtnConstraints.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconBtnConstraints.Size = new System.Drawing.Size(448, 55);
            this.iconBtnConstraints.TabIndex = 3;
            this.iconBtnConstraints.Tag = " Database Constraints";
            this.iconBtnConstraints.Text = " Database Constraints";
            this.iconBtnConstraints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconBtnConstraints.UseVisualStyleBackColor = false;
            this.iconBtnConstraints.Click += new System.EventHandler(this.iconBtnConstraints_Click);
            // 
            // panelOptionsBodyUpload
            // 
            this.panelOptionsBodyUpload.Controls.Add(this.btnLoadOptions);
            this.panelOptionsBodyUpload.Controls.Add(this.btnSaveOptions);
            this.panelOptionsBodyUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyUpload.Location = new System.Drawing.Point(0, 71);
            this.panelOptionsBodyUpload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyUpload.Name = "panelOptionsBodyUpload";
            this.panelOptionsBodyUpload.Size = new System.Drawing.Size(448, 71);
            this.panelOptionsBodyUpload.TabIndex = 1;
            // 
            // btnLoadOptions
            // 
            this.btnLoadOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadOptions.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnLoadOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadOptions.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadOptions.ForeColor = System.Drawing.Color.LightGray;
            this.btnLoadOptions.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnLoadOptions.IconColor = System.Drawing.Color.LightGray;
            this.btnLoadOptions.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnLoadOptions.IconSize = 25;
            this.btnLoadOptions.Location = new System.Drawing.Point(144, 14);
            this.btnLoadOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoadOptions.Name = "btnLoadOptions";
            this.btnLoadOptions.Size = new System.Drawing.Size(144, 40);
            this.btnLoadOptions.TabIndex = 6;
            this.btnLoadOptions.Text = "Load Options";
            this.btnLoadOptions.UseVisualStyleBackColor = true;
            this.btnLoadOptions.Click += new System.EventHandler(this.btnLoadOptions_Click);
            // 
            // btnSaveOptions
            // 
            this.btnSaveOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveOptions.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnSaveOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOptions.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOptions.ForeColor = System.Drawing.Color.LightGray;
            this.btnSaveOptions.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnSaveOptions.IconColor = System.Drawing.Color.LightGray;
            this.btnSaveOptions.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSaveOptions.IconSize = 20;
            this.btnSaveOptions.Location = new System.Drawing.Point(294, 15);
            this.btnSaveOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveOptions.Name = "btnSaveOptions";
            this.btnSaveOptions.Size = new System.Drawing.Size(148, 38);
            this.btnSaveOptions.TabIndex = 5;
            this.btnSaveOptions.Text = "Save Options";
            this.btnSaveOptions.UseVisualStyleBackColor = true;
            this.btnSaveOptions.Click += new System.EventHandler(this.btnSaveOptions_Click);
            // 
            // panelOptionsHeader
            // 
            this.panelOptionsHeader.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.panelOptionsHeader.Controls.Add(this.labelVersion1);
            this.panelOptionsHeader.Controls.Add(this.labelAppHeader1);
            this.panelOptionsHeader.Controls.Add(this.iconButtonMenu);
            this.panelOptionsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsHeader.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsHeader.Name = "panelOptionsHeader";
            this.panelOptionsHeader.Size = new System.Drawing.Size(448, 71);
            this.panelOptionsHeader.TabIndex = 0;
            // 
            // labelVersion1
            // 
            this.labelVersion1.AutoSize = true;
            this.labelVersion1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelVersion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion1.ForeColor = System.Drawing.Color.LightGray;
            this.labelVersion1.Location = new System.Drawing.Point(253, 0);
            this.labelVersion1.Name = "labelVersion1";
            this.labelVersion1.Padding = new System.Windows.Forms.Padding(6, 25, 0, 0);
            this.labelVersion1.Size = new System.Drawing.Size(6, 45);
            this.labelVersion1.TabIndex = 20;
            this.labelVersion1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAppHeader1
            // 
            this.labelAppHeader1.AutoSize = true;
            this.labelAppHeader1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAppHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppHeader1.ForeColor = System.Drawing.Color.LightGray;
            this.labelAppHeader1.Location = new System.Drawing.Point(70, 0);
            this.labelAppHeader1.Name = "labelAppHeader1";
            this.labelAppHeader1.Padding = new System.Windows.Forms.Padding(6, 15, 0, 0);
            this.labelAppHeader1.Size = new System.Drawing.Size(183, 45);
            this.labelAppHeader1.TabIndex = 19;
            this.labelAppHeader1.Text = "WeldaVik";
            this.labelAppHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconButtonMenu
            // 
            this.iconButtonMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.iconButtonMenu.FlatAppearance.BorderSize = 0;
            this.iconButtonMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMenu.IconChar = FontAwesome.Sharp.IconChar.List;
            this.iconButtonMenu.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonMenu.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMenu.IconSize = 35;
            this.iconButtonMenu.Location = new System.Drawing.Point(0, 0);
            this.iconButtonMenu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonMenu.Name = "iconButtonMenu";
            this.iconButtonMenu.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.iconButtonMenu.Size = new System.Drawing.Size(70, 71);
            this.iconButtonMenu.TabIndex = 3;
            this.iconButtonMenu.UseVisualStyleBackColor = true;
            this.iconButtonMenu.Click += new System.EventHandler(this.iconButtonMenu_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.panelHeader.Controls.Add(this.labelVersion);
            this.panelHeader.Controls.Add(this.labelAppHeader);
            this.panelHeader.Controls.Add(this.iconButtonMenu1);
            this.panelHeader.Controls.Add(this.iconButtonMinimise);
            this.panelHeader.Controls.Add(this.iconButtonMaximise);
            this.panelHeader.Controls.Add(this.iconButtonClose);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(448, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1169, 68);
            this.panelHeader.TabIndex = 1;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.Color.LightGray;
            this.labelVersion.Location = new System.Drawing.Point(253, 0);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Padding = new System.Windows.Forms.Padding(6, 25, 0, 0);
            this.labelVersion.Size = new System.Drawing.Size(6, 45);
            this.labelVersion.TabIndex = 22;
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAppHeader
            // 
            this.labelAppHeader.AutoSize = true;
            this.labelAppHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAppHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppHeader.ForeColor = System.Drawing.Color.LightGray;
            this.labelAppHeader.Location = new System.Drawing.Point(70, 0);
            this.labelAppHeader.Name = "labelAppHeader";
            this.labelAppHeader.Padding = new System.Windows.Forms.Padding(6, 15, 0, 0);
            this.labelAppHeader.Size = new System.Drawing.Size(183, 45);
            this.labelAppHeader.TabIndex = 21;
            this.labelAppHeader.Text = "WeldaVik";
            this.labelAppHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconButtonMenu1
            // 
            this.iconButtonMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.iconButtonMenu1.FlatAppearance.BorderSize = 0;
            this.iconButtonMenu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMenu1.IconChar = FontAwesome.Sharp.IconChar.List;
            this.iconButtonMenu1.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonMenu1.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMenu1.IconSize = 35;
            this.iconButtonMenu1.Location = new System.Drawing.Point(0, 0);
            this.iconButtonMenu1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonMenu1.Name = "iconButtonMenu1";
            this.iconButtonMenu1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.iconButtonMenu1.Size = new System.Drawing.Size(70, 68);
            this.iconButtonMenu1.TabIndex = 17;
            this.iconButtonMenu1.UseVisualStyleBackColor = true;
            this.iconButtonMenu1.Click += new System.EventHandler(this.iconButtonMenu1_Click);
            // 
            // iconButtonMinimise
            // 
            this.iconButtonMinimise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonMinimise.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconButtonMinimise.FlatAppearance.BorderSize = 0;
            this.iconButtonMinimise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMinimise.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonMinimise.IconChar = FontAwesome.Sharp.IconChar.Minus;
            this.iconButtonMinimise.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonMinimise.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMinimise.IconSize = 22;
            this.iconButtonMinimise.Location = new System.Drawing.Point(1041, 14);
            this.iconButtonMinimise.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonMinimise.Name = "iconButtonMinimise";
            this.iconButtonMinimise.Size = new System.Drawing.Size(33, 29);
            this.iconButtonMinimise.TabIndex = 16;
            this.iconButtonMinimise.UseVisualStyleBackColor = false;
            this.iconButtonMinimise.Click += new System.EventHandler(this.iconButtonMinimise_Click);
            // 
            // iconButtonMaximise
            // 
            this.iconButtonMaximise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonMaximise.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconButtonMaximise.FlatAppearance.BorderSize = 0;
            this.iconButtonMaximise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMaximise.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonMaximise.IconChar = FontAwesome.Sharp.IconChar.WindowMaximize;
            this.iconButtonMaximise.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonMaximise.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMaximise.IconSize = 22;
            this.iconButtonMaximise.Location = new System.Drawing.Point(1072, 14);
            this.iconButtonMaximise.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonMaximise.Name = "iconButtonMaximise";
            this.iconButtonMaximise.Size = new System.Drawing.Size(48, 29);
            this.iconButtonMaximise.TabIndex = 15;
            this.iconButtonMaximise.UseVisualStyleBackColor = false;
            this.iconButtonMaximise.Click += new System.EventHandler(this.iconButtonMaximise_Click);
            // 
            // iconButtonClose
            // 
            this.iconButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonClose.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconButtonClose.FlatAppearance.BorderSize = 0;
            this.iconButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonClose.IconChar = FontAwesome.Sharp.IconChar.Xmark;
            this.iconButtonClose.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonClose.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonClose.IconSize = 22;
            this.iconButtonClose.Location = new System.Drawing.Point(1117, 14);
            this.iconButtonClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonClose.Name = "iconButtonClose";
            this.iconButtonClose.Size = new System.Drawing.Size(34, 29);
            this.iconButtonClose.TabIndex = 14;
            this.iconButtonClose.UseVisualStyleBackColor = false;
            this.iconButtonClose.Click += new System.EventHandler(this.iconButtonClose_Click);
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFooter.Controls.Add(this.btnValidate);
            this.panelFooter.Controls.Add(this.btnSave);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(448, 1037);
            this.panelFooter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(1169, 88);
            this.panelFooter.TabIndex = 0;
            // 
            // btnValidate
            // 
            this.btnValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidate.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidate.ForeColor = System.Drawing.Color.LightGray;
            this.btnValidate.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnValidate.IconColor = System.Drawing.Color.LightGray;
            this.btnValidate.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnValidate.IconSize = 35;
            this.btnValidate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidate.Location = new System.Drawing.Point(865, 18);
            this.btnValidate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnValidate.Size = new System.Drawing.Size(118, 52);
            this.btnValidate.TabIndex = 6;
            this.btnValidate.Tag = "Validate";
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.LightGray;
            this.btnSave.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnSave.IconColor = System.Drawing.Color.LightGray;
            this.btnSave.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSave.IconSize = 35;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(989, 18);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnSave.Size = new System.Drawing.Size(160, 52);
            this.btnSave.TabIndex = 5;
            this.btnSave.Tag = "Validate";
            this.btnSave.Text = "Save Report";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelDb
            // 
            this.panelDb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelDb.Controls.Add(this.dataGridView);
            this.panelDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDb.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.panelDb.Location = new System.Drawing.Point(448, 68);
            this.panelDb.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelDb.Name = "panelDb";
            this.panelDb.Size = new System.Drawing.Size(1169, 969);
            this.panelDb.TabIndex = 2;
            // 
            // dataGridView
            // 
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.GridColor = System.Drawing.Color.DimGray;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersWidth = 51;
            this.dataGridView.Size = new System.Drawing.Size(1169, 969);
            this.dataGridView.TabIndex = 0;
            // 
            // openConnectionFileDialog
            // 
            this.openConnectionFileDialog.DefaultExt = "con";
            this.openConnectionFileDialog.Filter = "Connection Files (*.con)|*.con";
            this.openConnectionFileDialog.RestoreDirectory = true;
            // 
            // openOptionsFileDialog
            // 
            this.openOptionsFileDialog.DefaultExt = "opt";
            this.openOptionsFileDialog.Filter = "Options File (*.opt)|*.opt";
            this.openOptionsFileDialog.RestoreDirectory = true;
            // 
            // saveOptionsFileDialog
            // 
            this.saveOptionsFileDialog.DefaultExt = "opt";
            this.saveOptionsFileDialog.Filter = "Options File (*.opt)|*.opt";
            this.saveOptionsFileDialog.RestoreDirectory = true;
            // 
            // saveReportFileDialog
            // 
            this.saveReportFileDialog.DefaultExt = "csv";
            this.saveReportFileDialog.Filter = "Tab-Delimited Text (*.txt)|*.txt|CSV files (*.csv)|*.csv";
            this.saveReportFileDialog.RestoreDirectory = true;
            // 
            // panelOptionsBodyFilter
            // 
            this.panelOptionsBodyFilter.Controls.Add(this.iconButtonFilter);
            this.panelOptionsBodyFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyFilter.Location = new System.Drawing.Point(0, 1166);
            this.panelOptionsBodyFilter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelOptionsBodyFilter.Name = "panelOptionsBodyFilter";
            this.panelOptionsBodyFilter.Size = new System.Drawing.Size(448, 60);
            this.panelOptionsBodyFilter.TabIndex = 11;
            // 
            // iconButtonFilter
            // 
            this.iconButtonFilter.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.iconButtonFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.iconButtonFilter.FlatAppearance.BorderSize = 0;
            this.iconButtonFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonFilter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconButtonFilter.ForeColor = System.Drawing.Color.LightGray;
            this.iconButtonFilter.IconChar = FontAwesome.Sharp.IconChar.Filter;
            this.iconButtonFilter.IconColor = System.Drawing.Color.LightGray;
            this.iconButtonFilter.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonFilter.IconSize = 28;
            this.iconButtonFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconButtonFilter.Location = new System.Drawing.Point(0, 0);
            this.iconButtonFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.iconButtonFilter.Name = "iconButtonFilter";
            this.iconButtonFilter.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconButtonFilter.Size = new System.Drawing.Size(448, 49);
            this.iconButtonFilter.TabIndex = 11;
            this.iconButtonFilter.Tag = "Filter";
            this.iconButtonFilter.Text = "Filter";
            this.iconButtonFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconButtonFilter.UseVisualStyleBackColor = false;
            // 
            // panelOptionsBodyFilterOpt
            // 
            this.panelOptionsBodyFilterOpt.Controls.Add(this.groupBoxFilter);
            this.panelOptionsBodyFilterOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyFilterOpt.Location = new System.Drawing.Point(0, 1226);
            this.panelOptionsBodyFilterOpt.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelOptionsBodyFilterOpt.Name = "panelOptionsBodyFilterOpt";
            this.panelOptionsBodyFilterOpt.Size = new System.Drawing.Size(448, 131);
            this.panelOptionsBodyFilterOpt.TabIndex = 12;
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.Controls.Add(this.cbSchemas);
            this.groupBoxFilter.Controls.Add(this.cbTables);
            this.groupBoxFilter.Controls.Add(this.label2);
            this.groupBoxFilter.Controls.Add(this.label3);
            this.groupBoxFilter.ForeColor = System.Drawing.Color.LightGray;
            this.groupBoxFilter.Location = new System.Drawing.Point(12, 5);
            this.groupBoxFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxFilter.Name = "groupBoxFilter";
            this.groupBoxFilter.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxFilter.Size = new System.Drawing.Size(426, 112);
            this.groupBoxFilter.TabIndex = 8;
            this.groupBoxFilter.TabStop = false;
            // 
            // cbTables
            // 
            this.cbTables.DisplayMember = "Info";
            this.cbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTables.FormattingEnabled = true;
            this.cbTables.Location = new System.Drawing.Point(79, 65);
            this.cbTables.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbTables.Name = "cbTables";
            this.cbTables.Size = new System.Drawing.Size(265, 28);
            this.cbTables.TabIndex = 14;
            this.cbTables.SelectedIndexChanged += new System.EventHandler(this.cbTables_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 38);
            this.label2.TabIndex = 13;
            this.label2.Text = "Table :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Location = new System.Drawing.Point(8, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 38);
            this.label3.TabIndex = 8;
            this.label3.Text = "Sch   :";
            // 
            // cbSchemas
            // 
            this.cbSchemas.DisplayMember = "Info";
            this.cbSchemas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchemas.FormattingEnabled = true;
            this.cbSchemas.Location = new System.Drawing.Point(79, 26);
            this.cbSchemas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSchemas.Name = "cbSchemas";
            this.cbSchemas.Size = new System.Drawing.Size(265, 28);
            this.cbSchemas.TabIndex = 15;
            this.cbSchemas.SelectedIndexChanged += new System.EventHandler(this.cbSchemas_SelectedIndexChanged);
            // 
            // WeldaVik_GUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1500, 900);
            this.Controls.Add(this.panelDb);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "WeldaVik_GUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WeldaVikMainForm";
            this.Load += new System.EventHandler(this.WeldaVik_GUI_Load);
            this.Resize += new System.EventHandler(this.WeldaVik_GUI_Resize);
            this.panelOptions.ResumeLayout(false);
            this.panelOptionsBodyLogFeed.ResumeLayout(false);
            this.panelOptionsBodyLogSupport.ResumeLayout(false);
            this.panelOptionsFooter.ResumeLayout(false);
            this.panelOptionsBodyLogOptions.ResumeLayout(false);
            this.groupLogging.ResumeLayout(false);
            this.groupLogging.PerformLayout();
            this.panelOptionsBodyLog.ResumeLayout(false);
            this.panelOptionsBodyConnOpt.ResumeLayout(false);
            this.groupConnection.ResumeLayout(false);
            this.groupConnection.PerformLayout();
            this.panelOptionsBodyConn.ResumeLayout(false);
            this.panelOptionsBodyDBConstOpt.ResumeLayout(false);
            this.groupFKs.ResumeLayout(false);
            this.groupFKs.PerformLayout();
            this.groupUCs.ResumeLayout(false);
            this.groupUCs.PerformLayout();
            this.groupPKs.ResumeLayout(false);
            this.groupPKs.PerformLayout();
            this.panelOptionsBodyDBConst.ResumeLayout(false);
            this.panelOptionsBodyUpload.ResumeLayout(false);
            this.panelOptionsHeader.ResumeLayout(false);
            this.panelOptionsHeader.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelDb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelOptionsBodyFilter.ResumeLayout(false);
            this.panelOptionsBodyFilterOpt.ResumeLayout(false);
            this.groupBoxFilter.ResumeLayout(false);
            this.groupBoxFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panelDb;
        private System.Windows.Forms.Panel panelOptionsHeader;
        private System.Windows.Forms.Panel panelOptionsBodyUpload;
        private System.Windows.Forms.Panel panelOptionsBodyDBConst;
        private System.Windows.Forms.Panel panelOptionsBodyDBConstOpt;
        private System.Windows.Forms.Panel panelOptionsBodyConn;
        private System.Windows.Forms.Panel panelOptionsBodyConnOpt;
        private System.Windows.Forms.Panel panelOptionsFooter;
        private System.Windows.Forms.Panel panelOptionsBodyLogOptions;
        private System.Windows.Forms.Panel panelOptionsBodyLog;
        private FontAwesome.Sharp.IconButton iconButtonMenu;
        private FontAwesome.Sharp.IconButton iconBtnConstraints;
        private System.Windows.Forms.GroupBox groupPKs;
        private System.Windows.Forms.CheckBox checkWarnNoPKs;
        private System.Windows.Forms.CheckBox checkPKs;
        private System.Windows.Forms.GroupBox groupUCs;
        private System.Windows.Forms.CheckBox checkUCs;
        private System.Windows.Forms.CheckBox checkWarnNoUCs;
        private System.Windows.Forms.CheckBox checkWarnNullableUCs;
        private System.Windows.Forms.GroupBox groupFKs;
        private System.Windows.Forms.CheckBox checkFKs;
        private System.Windows.Forms.CheckBox checkIgnoreNullFKs;
        private System.Windows.Forms.CheckBox checkWarnNullableFKs;
        private FontAwesome.Sharp.IconButton iconBtnConnection;
        private System.Windows.Forms.GroupBox groupConnection;
        private FontAwesome.Sharp.IconButton btnSelectConn;
        private FontAwesome.Sharp.IconButton iconBtnLogging;
        private System.Windows.Forms.GroupBox groupLogging;
        private FontAwesome.Sharp.IconButton buttonSelectLogDir;
        private System.Windows.Forms.ComboBox cboLoggingLevel;
        private System.Windows.Forms.TextBox textLogFileName;
        private System.Windows.Forms.TextBox textLogDir;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label labLoggingDir;
        private System.Windows.Forms.Label lblLevel;
        private FontAwesome.Sharp.IconButton btnSaveOptions;
        private FontAwesome.Sharp.IconButton btnLoadOptions;
        private FontAwesome.Sharp.IconButton btnExit;
        private FontAwesome.Sharp.IconButton btnValidate;
        private FontAwesome.Sharp.IconButton btnSave;
        private FontAwesome.Sharp.IconButton iconButtonMinimise;
        private FontAwesome.Sharp.IconButton iconButtonMaximise;
        private FontAwesome.Sharp.IconButton iconButtonClose;
        private System.Windows.Forms.OpenFileDialog openConnectionFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogLogDir;
        private System.Windows.Forms.OpenFileDialog openOptionsFileDialog;
        private System.Windows.Forms.SaveFileDialog saveOptionsFileDialog;
        private System.Windows.Forms.SaveFileDialog saveReportFileDialog;
        private System.Windows.Forms.DataGridView dataGridView;
        private FontAwesome.Sharp.IconButton iconButtonMenu1;
        private System.Windows.Forms.Label labelAppHeader1;
        private System.Windows.Forms.Panel panelOptionsBodyLogSupport;
        private FontAwesome.Sharp.IconButton iconButtonSupport;
        private System.Windows.Forms.Label labelVersion1;
        private System.Windows.Forms.Panel panelOptionsBodyLogFeed;
        private FontAwesome.Sharp.IconButton iconButtonFeedback;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelAppHeader;
        private System.Windows.Forms.ComboBox ConFileDropDown;
        private System.Windows.Forms.Label label1;
        private FontAwesome.Sharp.IconButton EditFile;
        private FontAwesome.Sharp.IconButton FileAdd;
        private FontAwesome.Sharp.IconButton RemoveFile;
        private System.Windows.Forms.TextBox textConnFileName;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Panel panelOptionsBodyFilter;
        private FontAwesome.Sharp.IconButton iconButtonFilter;
        private System.Windows.Forms.Panel panelOptionsBodyFilterOpt;
        private System.Windows.Forms.GroupBox groupBoxFilter;
        private System.Windows.Forms.ComboBox cbTables;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbSchemas;
        private System.Windows.Forms.ToolTip ToolTip1;
    }
}
