/*
 * Runs the main window of a database validation tool: a borderless form with a collapsible options
 * menu, a list of saved connection profiles, logging settings and a read-only results grid. A
 * validation starts in btnValidate_Click, which picks the connection text. PreValidate then sets
 * up logging, rebuilds options from the controls and loads config. A chain of background Database
 * calls follows, and its Exceptions list is bound to the grid. Form fields carry state between
 * these steps: FileContent is set when a profile is chosen, imported or added, and database and
 * config persist so that Save Report and the schema and table filters reuse the last validation.
 * Connection profiles are files in a folder under the per-user AppData directory, listed through
 * the BindingList behind ConFileDropDown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValbeVan;
using FileFormatEnum = ValbeVan.FileFormatEnum;
using LoggingLevelEnum = ValbeVan.LoggingLevelEnum;
using ValbeVan.Models;
using Newtonsoft.Json;

namespace WeldaVik
{
    public partial class WeldaVik_GUI : Form
    {


        /// <summary>
        /// Used only by panelHeader_MouseDown, together with SendMessage below.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// True while the options menu is expanded. It starts false, and WeldaVik_GUI_Load flips it
        /// so the menu opens expanded. The menu buttons toggle it, and each section button forces
        /// it to true.
        /// </summary>
        bool ShowOptions;
        /// <summary>
        /// Form padding in pixels in the Normal window state; AdjustForm compares Padding.Top with
        /// it before resetting.
        /// </summary>
        private int borderSize = 2;
        /// <summary>
        /// Client size recorded on load, before minimising, and before maximising from Normal; the
        /// maximise toggle writes it back when restoring.
        /// </summary>
        private Size formSize;
        /// <summary>
        /// Holds whatever Options.Load returned last, or the fresh object GetScreenOptions built.
        /// SetScreenOptions reads it, and PreValidate hands it to DatabaseConfig.LoadEncrypted.
        /// </summary>
        private Options options = new Options();
        /// <summary>
        /// Only key 0 is used. It stays true while the animation loop in ShowWaitForm runs, and
        /// HideWaitForm clears it to end that loop. A concurrent dictionary is used because the
        /// loop reads the flag on a pool thread while the UI thread writes it.
        /// </summary>
        ConcurrentDictionary<int, bool> waitScreenFlag = new ConcurrentDictionary<int, bool>();
        /// <summary>
        /// The polling loop task started by ShowWaitForm.
        /// </summary>
        Task uiTask;
        /// <summary>
        /// Set by btnValidate_Click, where only its emptiness decides whether validation proceeds;
        /// GetScreenOptions overwrites it with the AppData profile path.
        /// </summary>
        private string FilePath = string.Empty;
        /// <summary>
        /// Items of ConFileDropDown. Index 0 is the "-- Select --" placeholder, and profiles follow
        /// as file names without extension.
        /// </summary>
        private BindingList<string> FileNameList = new BindingList<string>();
        /// <summary>
        /// Key and IV from the app settings, passed with aesIV to both FileUpload.DecryptFile and
        /// DatabaseConfig.LoadEncrypted.
        /// </summary>
        private string aesKey = ConfigurationManager.AppSettings["aesKey"];
        private string aesIV = ConfigurationManager.AppSettings["aesIV"];
        /// <summary>
        /// Built by PreValidate with OutputFormat set to Json; btnSave_Click reads that format when
        /// writing the report.
        /// </summary>
        private ValbeVan.DatabaseConfig config;
        /// <summary>
        /// Result of the last validation chain, replaced at each step; the filter drop-downs and
        /// Save Report both work on it.
        /// </summary>
        private ValbeVan.Database database;
        /// <summary>
        /// Created from database by BindSchemaDropDown; BindTableDropDown looks schemas up in it by
        /// name.
        /// </summary>
        private ValbeVan.SchemaList schemas;
        private ConnectionModel connectionModelObject = new ConnectionModel();
        /// <summary>
        /// Connection text for DatabaseConfig.LoadEncrypted: a decrypted profile, the text of an
        /// imported file, or the content returned by ConnectionForm after Add.
        /// </summary>
        private string FileContent = string.Empty;
        /// <summary>
        /// Set by GetDataFromFile to the file name up to its first dot, then passed to
        /// ConnectionForm by OpenConnectionForm.
        /// </summary>
        private string FileName = string.Empty;
        /// <summary>
        /// Both drop-down lists are replaced by new BindingList objects on each rebind, never
        /// cleared in place.
        /// </summary>
        private BindingList<string> _schemaList = new BindingList<string>();
        private BindingList<string> _tableList = new BindingList<string>();

        /// <summary>
        /// InitializeComponent has to run first, because the binding, tooltip and label steps below
        /// use the designer's controls.
        /// </summary>
        public WeldaVik_GUI()
        {
            InitializeComponent();
            // Fills the profile drop-down once at start-up; later changes go through FileNameList
            // in the Add, Edit, Remove and import handlers.
            BindConFileDropDown();
            BindToolTip();
            // Both version labels get the same text: labelVersion sits in the main header,
            // labelVersion1 in the options panel header, and only one is visible at a time.
            labelVersion.Text = ConfigurationManager.AppSettings["Version"];
            labelVersion1.Text = ConfigurationManager.AppSettings["Version"];
            // A uniform padding of borderSize leaves a thin strip of the form's BackColor around
            // the docked panels, acting as a frame for the borderless window.
            this.Padding = new Padding(borderSize);
            this.BackColor = Color.FromArgb(61, 61, 61);
        }

        /// <summary>
        /// Fires only for presses on the header panel itself; its labels and buttons get their own
        /// mouse events. Mouse capture is released before SendMessage, which delivers its fixed
        /// message codes to this form's own window handle.
        /// </summary>
        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// When WM_NCCALCSIZE arrives with wParam 1, returning without calling base skips the
        /// default frame calculation, so the client area takes the whole window and no standard
        /// border or caption is drawn. Every other message, and WM_NCCALCSIZE with wParam 0, goes
        /// to base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_NCCALCSIZE = 0x0083;
            if (m.Msg == WM_NCCALCSIZE)
            {
                if (m.WParam.ToInt32() == 1)
                    return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Maximised windows get a padding of 8 on the left, top and right and none at the bottom.
        /// Normal restores the uniform borderSize, but only when Top differs, so repeated resizes
        /// do not reassign Padding each time. Minimised has no case and keeps its padding.
        /// </summary>
        private void AdjustForm()
        {
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:

                    this.Padding = new Padding(8, 8, 8, 0);
                    break;
                case FormWindowState.Normal:
                    if (this.Padding.Top != borderSize)
                        this.Padding = new Padding(borderSize);
                    break;
            }
        }

        /// <summary>
        /// Every resize, including a change of window state, goes through AdjustForm.
        /// </summary>
        private void WeldaVik_GUI_Resize(object sender, EventArgs e)
        {
            AdjustForm();
        }

        /// <summary>
        /// The size is stored before minimising so a later restore through the maximise button has
        /// a value to go back to.
        /// </summary>
        private void iconButtonMinimise_Click(object sender, EventArgs e)
        {
            formSize = this.ClientSize;
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Toggles between Normal and Maximised. The size is recorded only when leaving Normal.
        /// Restoring writes formSize, taken from ClientSize, back through Size.
        /// </summary>
        private void iconButtonMaximise_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                formSize = this.ClientSize;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.Size = formSize;
            }
        }

        /// <summary>
        /// Both this button and btnExit confirm first. On Yes they open the feedback form in the
        /// default browser and then exit; on No nothing changes.
        /// </summary>
        private void iconButtonClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to close the application? Any unsaved changes will be lost.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Process.Start("https://forms.office.com/r/FEEDBACK_FORM_ID");
                Application.Exit();
            }
        }

        /// <summary>
        /// The Validate button is wired here, not in the designer, through an async lambda that
        /// awaits the Task-returning btnValidate_Click.
        /// </summary>
        private void WeldaVik_GUI_Load(object sender, EventArgs e)
        {
            btnValidate.Click += async (s, x) => await btnValidate_Click(s, x);
            formSize = this.ClientSize;
            // ShowOptions starts false, so this flip makes the first SetMenuOnLoadOnToggle call
            // expand the menu.
            ShowOptions = !ShowOptions;
            SetMenuOnLoadOnToggle(ShowOptions);
            //Setting the Log level default to Info
            cboLoggingLevel.SelectedIndex = 0;
            // Seeds key 0 before any ShowWaitForm or HideWaitForm call uses the indexer.
            waitScreenFlag.TryAdd(0, false);
            this.Refresh();
            this.Show();
            // Starts with the options panel's header visible (iconButtonMenu, labelAppHeader1,
            // labelVersion1) and the main header's copies hidden, matching the expanded menu.
            iconButtonMenu.Show();
            iconButtonMenu1.Hide();
            labelAppHeader1.Show();
            labelAppHeader.Hide();
            labelVersion1.Show();
            labelVersion.Hide();
            // The schema and table filter stays hidden until a validation succeeds and
            // btnValidate_Click shows it.
            ShowFilterSection(false);
            // These fonts replace the ones the designer set on the grid's default and header cell
            // styles.
            this.dataGridView.DefaultCellStyle.Font = new Font("Verdana", 8);
            this.dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 9);
            // To check validity date
            checkForExpirationDate();
        }
        /// <summary>
        /// Compares today with a fixed cutoff. After the cutoff it shows a message, opens the
        /// renewal page and exits. From ten days before the cutoff up to and including the cutoff
        /// day, it warns and opens the page but keeps running. With cutoff day D, D-11 passes
        /// silently, D-10 and D warn, and D+1 exits.
        /// </summary>
        private void checkForExpirationDate()
        {
            DateTime expiredDate = new DateTime(2024, 8, 31);
            DateTime todayDate = DateTime.Today.Date;
            DateTime preExpiredDate = expiredDate.AddDays(-10);

            if (todayDate > expiredDate)
            {
                MessageBox.Show(this, $"Thanks you for using WeldaVik. Your subscription has expired. Please see the available renewal options.", "Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Process.Start("https://www.vendor.example/weldavik");
                Application.Exit();
            }
            else if (todayDate >= preExpiredDate)
            {
                MessageBox.Show(this, $"WeldaVik {ConfigurationManager.AppSettings["Version"]} will expire on Aug 31 2024. Please see the available renewal options.", "Expiring soon", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Process.Start("https://www.vendor.example/weldavik");
            }
        }

        /// <summary>
        /// Both branches reset the sections to headers shown and option bodies hidden. Expanded
        /// shows panelOptions and restores each button's label from its Tag, which keeps the text
        /// while a label is blank. Collapsed hides panelOptions and blanks the labels.
        /// </summary>
        private void SetMenuOnLoadOnToggle(bool ShowOptions)
        {
            if (ShowOptions)
            {
                this.SuspendLayout();
                //To Show Options Menu
                panelOptions.Show();
                panelOptionsBodyUpload.Show();
                panelOptionsBodyDBConst.Show();
                panelOptionsBodyDBConstOpt.Hide();
                panelOptionsBodyConn.Show();
                panelOptionsBodyConnOpt.Hide();
                panelOptionsBodyLog.Show();
                panelOptionsBodyLogOptions.Hide();
                iconBtnConstraints.Text = iconBtnConstraints.Tag.ToString();
                iconBtnConnection.Text = iconBtnConnection.Tag.ToString();
                iconBtnLogging.Text = iconBtnLogging.Tag.ToString();
                btnExit.Text = btnExit.Tag.ToString();
                btnSaveOptions.Show();
                btnLoadOptions.Show();
                this.Refresh();
                this.ResumeLayout();
            }
            else
            {
                this.SuspendLayout();
                panelOptions.Hide();
                panelOptionsBodyUpload.Show();
                panelOptionsBodyDBConst.Show();
                panelOptionsBodyDBConstOpt.Hide();
                panelOptionsBodyConn.Show();
                panelOptionsBodyConnOpt.Hide();
                panelOptionsBodyLog.Show();
                panelOptionsBodyLogOptions.Hide();
                iconBtnConstraints.Text = string.Empty;
                iconBtnConnection.Text = string.Empty;
                iconBtnLogging.Text = string.Empty;
                btnExit.Text = string.Empty;
                btnSaveOptions.Hide();
                btnLoadOptions.Hide();
                this.Refresh();
                this.ResumeLayout();
            }
        }  

        /// <summary>
        /// Sits in the options panel header, so it is visible only while the menu is expanded. It
        /// collapses the menu and moves the header, title and version to the main header.
        /// </summary>
        private void iconButtonMenu_Click(object sender, EventArgs e)
        {
            ShowOptions = !ShowOptions;
            SetMenuOnLoadOnToggle(ShowOptions);
            iconButtonMenu1.Show();
            iconButtonMenu.Hide();
            labelAppHeader.Show();
            labelAppHeader1.Hide();
            labelVersion.Show();
            labelVersion1.Hide();
        }

        /// <summary>
        /// The main header's twin of iconButtonMenu, visible while the menu is collapsed; it
        /// expands the menu and swaps the header controls back.
        /// </summary>
        private void iconButtonMenu1_Click(object sender, EventArgs e)
        {
            ShowOptions = !ShowOptions;
            SetMenuOnLoadOnToggle(ShowOptions);
            iconButtonMenu1.Hide();
            iconButtonMenu.Show();
            labelAppHeader.Hide();
            labelAppHeader1.Show();
            labelVersion.Hide();
            labelVersion1.Show();
        }

        /// <summary>
        /// Accordion behaviour shared with the Connection and Logging buttons. Clicking an open
        /// section closes it. Opening a section expands the menu if needed and closes the other two
        /// sections. The filter section is not part of this group.
        /// </summary>
        private void iconBtnConstraints_Click(object sender, EventArgs e)
        {
            if (this.panelOptionsBodyDBConstOpt.Visible)
            {
                panelOptionsBodyDBConstOpt.Visible = false;
            }
            else
            {
                if (!ShowOptions)
                {
                    ShowOptions = true;
                    SetMenuOnLoadOnToggle(true);
                }
                panelOptionsBodyDBConstOpt.Visible = true;
                panelOptionsBodyConnOpt.Visible = false;
                panelOptionsBodyLogOptions.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as iconBtnConstraints_Click, opening only the connection section.
        /// </summary>
        private void iconBtnConnection_Click(object sender, EventArgs e)
        {
            if (panelOptionsBodyConnOpt.Visible)
            {
                panelOptionsBodyConnOpt.Visible = false;
            }
            else
            {
                if (!ShowOptions)
                {
                    ShowOptions = true;
                    SetMenuOnLoadOnToggle(true);
                }
                panelOptionsBodyDBConstOpt.Visible = false;
                panelOptionsBodyConnOpt.Visible = true;
                panelOptionsBodyLogOptions.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as iconBtnConstraints_Click, opening only the logging section.
        /// </summary>
        private void iconBtnLogging_Click(object sender, EventArgs e)
        {
            if (panelOptionsBodyLogOptions.Visible)
            {
                panelOptionsBodyLogOptions.Visible = false;
            }
            else
            {
                if (!ShowOptions)
                {
                    ShowOptions = true;
                    SetMenuOnLoadOnToggle(true);
                }
                panelOptionsBodyDBConstOpt.Visible = false;
                panelOptionsBodyConnOpt.Visible = false;
                panelOptionsBodyLogOptions.Visible = true;
            }
        }

        //Button to load options
        private void btnLoadOptions_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves options and the controls as they were.
            if (openOptionsFileDialog.ShowDialog() == DialogResult.OK)
            {
                options = Options.Load(openOptionsFileDialog.FileName);
                SetScreenOptions();
            }
        }

        //Set screen options after Load file
        private void SetScreenOptions()
        {
            // ConnFile built by GetScreenOptions is the AppData folder plus the drop-down text, so
            // its file name is a list entry: "...\WeldaVik\prod" gives "prod". A name not in the
            // list gives IndexOf -1, which clears the selection.
            string fileToBeSelected = Path.GetFileName(options.ConnFile);
            ConFileDropDown.SelectedIndex = ConFileDropDown.Items.IndexOf(fileToBeSelected);
            // Order matters because each assignment fires the CheckedChanged rules. If CheckPK is
            // false but WarnOnNoPK is true, checkPKs is unticked first, and then ticking
            // checkWarnNoPKs ticks checkPKs again.
            checkPKs.Checked = options.CheckPK;
            checkWarnNoPKs.Checked = options.WarnOnNoPK;
            checkUCs.Checked = options.CheckUC;
            checkWarnNoUCs.Checked = options.WarnOnNoUC;
            checkWarnNullableUCs.Checked = options.WarnOnNullableUC;
            checkFKs.Checked = options.CheckFK;
            checkIgnoreNullFKs.Checked = options.IgnoreNullsInFK;
            checkWarnNullableFKs.Checked = options.WarnOnNullableFK;
            cboLoggingLevel.SelectedItem = options.loggingLevel;
            // A bare file name has no directory part, so the box becomes empty, and PreValidate
            // then fills in its default folder.
            textLogDir.Text = Path.GetDirectoryName(options.LogFile);
            // The file name is whatever follows the directory: C:\Logs\run.log and run.log both
            // give run.log.
            textLogFileName.Text = Path.GetFileName(options.LogFile);
        }

        //Get Screen Options
        private void GetScreenOptions()
        {
            // Builds a fresh Options from the controls, replacing anything loaded. The connection
            // path is the selected profile in the per-user AppData WeldaVik folder. A failure is
            // logged and leaves options partly filled.
            try
            {
                // The drop-down text is used as it stands, without the ".con" extension, and that
                // includes the "-- Select --" placeholder.
                FilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\" + ConFileDropDown.Text;
                options = new Options();

                if (string.IsNullOrEmpty(FilePath))
                {
                    options.ConnFile = FilePath;
                }
                else
                {
                    options.ConnFile = FilePath;
                }
                options.CheckPK = checkPKs.Checked;
                options.WarnOnNoPK = checkWarnNoPKs.Checked;
                options.CheckUC = checkUCs.Checked;
                options.WarnOnNoUC = checkWarnNoUCs.Checked;
                options.WarnOnNullableUC = checkWarnNullableUCs.Checked;
                options.CheckFK = checkFKs.Checked;
                options.IgnoreNullsInFK = checkIgnoreNullFKs.Checked;
                options.WarnOnNullableFK = checkWarnNullableFKs.Checked;
                // SelectedItem is null when nothing is selected, so ToString throws here; the
                // catch then leaves the remaining fields at their defaults.
                options.loggingLevel = cboLoggingLevel.SelectedItem.ToString();
                options.LogLevel = Extensions.Parse(cboLoggingLevel.SelectedItem.ToString());
                // The options file records the log format as TAB whatever the screen shows.
                options.logFileFormat = "TAB";
                options.LogFormat = Extensions.Parse(options.logFileFormat, true);
                // Path.Combine("C:\Logs", "run.log") gives "C:\Logs\run.log"; an empty directory
                // gives just "run.log". Any template tokens in the name are stored unexpanded.
                options.LogFile = Path.Combine(textLogDir.Text, textLogFileName.Text);
            }
            catch (Exception e)
            {
                Log.Write(LoggingLevelEnum.Error, e.Message);
            }
        }

        private void btnSaveOptions_Click(object sender, EventArgs e)
        {
            // Options are gathered only after the dialog returns OK, so cancelling does not
            // replace the current options.
            if (saveOptionsFileDialog.ShowDialog() == DialogResult.OK)
            {
                GetScreenOptions();
                options.Save(saveOptionsFileDialog.FileName);
            }
        }

        /// <summary>
        /// Picks the connection source, runs the pre-checks, then connects, caches, loads and
        /// validates on pool threads and binds the exceptions. Save Report is disabled for the
        /// whole run and re-enabled only when the chain completes.
        /// </summary>
        private async Task btnValidate_Click(object sender, EventArgs e)
        {
            frmWait waiter = new frmWait();

            // Case one: no imported path and a real profile chosen, so the profile named in the
            // drop-down is decrypted.
            if (string.IsNullOrEmpty(textConnFileName.Text) && !(ConFileDropDown.Text == "-- Select --"))
            {
                FilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\" + ConFileDropDown.Text;
                FileContent = ValbeVan.FileUploader.FileUpload.DecryptFile(ConFileDropDown.Text, aesKey, aesIV);
            }
            else if(!string.IsNullOrEmpty(textConnFileName.Text))
            {
                // Case two: an imported file path is present. Its text is read as it is, and the
                // ".con" suffix only makes FilePath non-empty for the check below.
                FilePath = textConnFileName.Text + ".con";
                FileContent = File.ReadAllText(textConnFileName.Text);
            }
            else
            {
                FilePath = String.Empty;
            }
            // Neither source is available, so the error dialog runs without touching the log.
            if (!string.IsNullOrEmpty(FilePath))
            {
                ShowWaitForm(waiter);
                this.btnSave.Enabled = false;
                this.btnSave.Refresh();
                try
                {
                    // PreValidate already showed its own error; this only stops the animation
                    // before returning.
                    if (!await PreValidate(waiter)) { HideWaitForm(waiter); return; } //Continue when prevalidation condition is satisfied
                    try
                    {
                        //Continue when there are not exceptions
                        //Create the configurations and populate with connection settings
                        database = await Task.Run(() => Database.Create(config, waiter)); //Concurrency
                        //Make the connection and populate the odbc connection objects
                        database = await Task.Run(() => database.Connect());                //Concurrency
                        //Cache the database until
                        database = await Task.Run(() => database.CacheAsync());             //Concurrency
                        //Load the cache and then perform validation
                        database = await Task.Run(() => LoadValidate(database));            //Concurrency

                        // The designer sets the default cell text to WhiteSmoke, so the foreground
                        // is switched to black once the grid has data.
                        dataGridView.DataSource = database.Exceptions;
                        dataGridView.ForeColor = Color.Black;

                        this.btnSave.Enabled = true;
                        this.btnSave.Refresh();

                        HideWaitForm(waiter);
                        // Showing the filter and binding schemas after the grid is filled matters:
                        // BindSchemaDropDown adds schemas only when the grid has rows.
                        ShowFilterSection(true);
                        BindSchemaDropDown();
                        textConnFileName.Text = string.Empty;

                    }
                    catch (Exception ex)
                    {
                        // Logs, ends the log and clears the import path, then rethrows so the
                        // outer catch shows the error dialog.
                        HideWaitForm(waiter);
                        Log.Write(LoggingLevelEnum.Error, ex.Message);
                        Log.End();
                        textConnFileName.Text = string.Empty;
                        throw ex;
                    }
                    Log.End();
                }
                catch (Exception ex)
                {
                    // Catches the rethrown connection or validation errors and any exception from
                    // PreValidate itself.
                    HideWaitForm(waiter);
                    ErrorDialog("There is an exceptaion while connecting to DB. " + ex.Message);
                    Log.Write(LoggingLevelEnum.Error, ex.Message);
                }
            }
            else
            {
                ErrorDialog("Could not load connection file. Make sure connection options are selected.");
            }
        }

        /// <summary>
        /// Load, Validate and Close run in one chain on a pool thread; the Database returned by
        /// Close becomes the caller's result.
        /// </summary>
        private async Task<Database> LoadValidate(Database database)
        {
            return await Task.Run(() => database.Load().Validate().Close());     //Concurrency
        }


        /// <summary>
        /// Schema and table names are passed as the drop-down text, which for the table can be "--
        /// All --".
        /// </summary>
        private async Task<Database> LoadValidateWithFilter(Database database,string schema,string table)
        {
            //Load DB based on Schema and Table and then perform validation
            return await Task.Run(() => database.LoadWithFilters(schema, table).ValidateWithFilter(schema, table).Close());     //Concurrency
        }

        /// <summary>
        /// Returns false after showing its own error when logging cannot start, the connection
        /// profile cannot be loaded, or no PK, UC or FK check is selected, tested in that order. An
        /// empty log directory first defaults to a WeldaVik folder under the user profile. It is
        /// created if missing and written back to the text box.
        /// </summary>
        private async Task<bool> PreValidate(frmWait waiter)
        {
            // The default folder is set and created on the UI thread before the background part
            // starts, so later reads of textLogDir see it.
            if (String.IsNullOrEmpty(textLogDir.Text))
            {
                textLogDir.Text = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\WeldaVik";
                if (!Directory.Exists(textLogDir.Text))
                {
                    Directory.CreateDirectory(textLogDir.Text);
                }
            }

            // The body runs on a pool thread, so InvokeRequired is normally true and control
            // access is sent back to the UI thread; each else branch covers a call that is already
            // on it.
            return await Task.Run(() =>
            {
                //Set up logging options
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        // The filename template is expanded and set before SetOutputFilename runs,
                        // so the output file name is built from it.
                        Log.SetLoggingFormat(FileFormatEnum.Tab); // TAB/CSV/JSON . Refer ValbeVan project DataBaseConfig class
                        Log.SetLoggingLevel(Extensions.Parse(cboLoggingLevel.SelectedItem.ToString()));
                        Log.SetOutputDirectory(textLogDir.Text);
                        Log.SetOutputFilenameTemplate(Extensions.PopulateFilenameTemplate(textLogFileName.Text));
                        Log.SetOutputFilename();
                    });
                }
                else
                {
                    Log.SetLoggingFormat(FileFormatEnum.Tab); // TAB/CSV/JSON . Refer ValbeVan project DataBaseConfig class
                    Log.SetLoggingLevel(Extensions.Parse(cboLoggingLevel.SelectedItem.ToString()));
                    Log.SetOutputDirectory(textLogDir.Text);
                    Log.SetOutputFilenameTemplate(Extensions.PopulateFilenameTemplate(textLogFileName.Text));
                    Log.SetOutputFilename();
                }
                //Check we can write
                try
                    {
                        // The first write doubles as a test that the log directory and file can be
                        // written.
                        Log.Write(LoggingLevelEnum.Info, "Beginning prevalidation.");
                    }
                    catch (Exception x)
                    {
                        //means we can't start logging, so logging is off until the next run sets it.
                        Log.SetLoggingLevel(LoggingLevelEnum.None);
                        // Logging is switched off before the dialog is shown, so the next run has
                        // to configure it again.
                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                HideWaitForm(waiter);
                                ErrorDialog("Could not begin logging. Make sure logging options are selected.");
                            });
                        }
                        else
                        {
                            HideWaitForm(waiter);
                            ErrorDialog("Could not begin logging. Make sure logging options are selected.");
                        }

                        Log.Write(LoggingLevelEnum.Critical, "Could not load connection file. Make sure connection options are selected.");
                        Log.Write(LoggingLevelEnum.Debug, x.ToString());
                        Log.Write(LoggingLevelEnum.Error, x.ToString());
                        return false;
                    }

                //Load the DatabaseConfig
                try
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                // GetScreenOptions must run first, because LoadEncrypted takes the
                                // options it builds. FileContent was read in btnValidate_Click:
                                // a profile decrypted with the same key and IV, or the imported file.
                                GetScreenOptions();
                                config = DatabaseConfig.LoadEncrypted(FileContent, options, aesKey, aesIV);
                                // TAB/CSV/JSON . Refer ValbeVan project DataBaseConfig class
                                config.OutputFormat = FileFormatEnum.Json;
                            });
                        }
                        else
                        {
                            GetScreenOptions();
                            config = DatabaseConfig.LoadEncrypted(FileContent, options, aesKey, aesIV);

                            // TAB/CSV/JSON . Refer ValbeVan project DataBaseConfig class
                            config.OutputFormat = FileFormatEnum.Json;
                        }
                    }
                    catch (Exception x)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                //means we can't load DatabaseConfig
                                HideWaitForm(waiter);
                                ErrorDialog("Could not load connection file. Make sure connection options are selected.");
                            });
                        }
                        else
                        { ErrorDialog("Could not load connection file. Make sure connection options are selected."); }

                        Log.Write(LoggingLevelEnum.Critical, "Could not load connection file. Make sure connection options are selected.");
                        Log.Write(LoggingLevelEnum.Debug, x.ToString());
                        Log.Write(LoggingLevelEnum.Error, x.ToString());
                        return false;
                    }

                /** check the rules of validation are met **/
                if ((!checkFKs.Checked) && (!checkUCs.Checked) && (!checkPKs.Checked))
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                HideWaitForm(waiter);
                                ErrorDialog("No validation option selected. Cannot continue. Select validation options and try again.");
                            });
                        }
                        else
                        {
                            HideWaitForm(waiter);
                            ErrorDialog("No validation option selected. Cannot continue. Select validation options and try again.");
                        }

                        Log.Write(LoggingLevelEnum.Critical, "No validation option selected. Cannot continue. Select validation options and try again.");
                        return false;
                    }

                return true;
            });
        }

        /// <summary>
        /// Clearing the flag ends the ShowWaitForm loop at its next 100 ms tick; Stop is then
        /// called on the wait form.
        /// </summary>
        private void HideWaitForm(frmWait waiter)
        {
            waitScreenFlag[0] = false;
            waiter.Stop();
        }

        /// <summary>
        /// The dialog is owned by this form, so it stays in front of the main window.
        /// </summary>
        private void ErrorDialog(string error)
        {
            MessageBox.Show(this, error, "Error occurred.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The flag is set before the loop starts, so the loop's first check cannot see a stale
        /// false from an earlier HideWaitForm.
        /// </summary>
        private void ShowWaitForm(frmWait waiter)
        {
            waiter.Start();
            this.waitScreenFlag[0] = true;            
            uiTask = Task.Run(async () =>
            {
                while (this.waitScreenFlag[0])
                {
                    // Every 100 ms, UpdateImage and DoEvents are marshalled onto the wait form's
                    // thread. DoEvents lets pending messages, including repaints, be handled
                    // between frames.
                    await Task.Delay(100);

                    if (waiter.InvokeRequired)
                    {
                        waiter.Invoke((MethodInvoker)delegate
                        {
                            waiter.UpdateImage();
                            Application.DoEvents();
                        });
                    }
                    else
                    {
                        waiter.UpdateImage();
                        Application.DoEvents();
                    }
                }
            });
        }

        /// <summary>
        /// Works on the database and config of the last validation; the button is disabled until a
        /// validation completes. The report format is config.OutputFormat, whatever file type is
        /// chosen in the dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (saveReportFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    database.OutputReport(saveReportFileDialog.FileName, config.OutputFormat);
                    MessageBox.Show("Save operation completed.", "Press OK to continue.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Save operation failed.", "Press OK to continue.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Log.Write(LoggingLevelEnum.Debug, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Same confirm, feedback and exit sequence as iconButtonClose_Click.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Are you sure you want to close the application? Any unsaved changes will be lost.", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Process.Start("https://forms.office.com/r/FEEDBACK_FORM_ID");
                Application.Exit();
            }
        }

        /// <summary>
        /// Opens the knowledge-base page in the default browser.
        /// </summary>
        private void iconButtonSupport_Click(object sender, EventArgs e)
        {
            Process.Start("https://kbase.vendor.example/");
        }

        /// <summary>
        /// Opens the feedback form in the default browser without exiting.
        /// </summary>
        private void iconButtonFeedback_Click(object sender, EventArgs e)
        {
            Process.Start("https://forms.office.com/r/FEEDBACK_FORM_ID");
        }

        private void btnSelectConn_Click(object sender, EventArgs e)
        {
            // The chosen path is shown first because OpenConnectionForm reads it from
            // textConnFileName.
            if (openConnectionFileDialog.ShowDialog() == DialogResult.OK)
            {
                textConnFileName.Text = openConnectionFileDialog.FileName;
                OpenConnectionForm();
            }
        }

        private void buttonSelectLogDir_Click(object sender, EventArgs e)
        {
            // Cancelling keeps the current directory text.
            if (folderBrowserDialogLogDir.ShowDialog() == DialogResult.OK)
            {
                this.textLogDir.Text = folderBrowserDialogLogDir.SelectedPath;
            }
        }

        /// <summary>
        /// Unticking a main check clears its warnings, and ticking a warning ticks its main check.
        /// Each assignment fires the other handler, and the chain stops after one hop: unticking
        /// checkPKs sets checkWarnNoPKs false, and that handler does nothing for false.
        /// </summary>
        private void checkPKs_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkPKs.Checked)
            {
                checkWarnNoPKs.Checked = false;
            }
        }

        private void checkWarnNoPKs_CheckedChanged(object sender, EventArgs e)
        {
            if (checkWarnNoPKs.Checked)
            {
                checkPKs.Checked = true;
            }
        }

        /// <summary>
        /// Same rule for unique constraints, with two dependent warnings.
        /// </summary>
        private void checkUCs_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkUCs.Checked)
            {
                checkWarnNoUCs.Checked = false;
                checkWarnNullableUCs.Checked = false;
            }
        }

        private void checkWarnNoUCs_CheckedChanged(object sender, EventArgs e)
        {
            if (checkWarnNoUCs.Checked)
            {
                checkUCs.Checked = true;
            }
        }

        private void checkWarnNullableUCs_CheckedChanged(object sender, EventArgs e)
        {
            if (checkWarnNullableUCs.Checked)
            {
                checkUCs.Checked = true;
            }
        }

        /// <summary>
        /// Same rule for foreign keys; "Ignore Null FK Values" counts as a dependent too.
        /// </summary>
        private void checkFKs_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkFKs.Checked)
            {
                checkIgnoreNullFKs.Checked = false;
                checkWarnNullableFKs.Checked = false;
            }
        }

        private void checkIgnoreNullFKs_CheckedChanged(object sender, EventArgs e)
        {
            if (checkIgnoreNullFKs.Checked)
            {
                checkFKs.Checked = true;
            }
        }

        private void checkWarnNullableFKs_CheckedChanged(object sender, EventArgs e)
        {
            if (checkWarnNullableFKs.Checked)
            {
                checkFKs.Checked = true;
            }
        }

        /// <summary>
        /// FileAdd and EditFile sit at the same position, so the placeholder shows Add and a real
        /// profile shows Edit and Remove in its place.
        /// </summary>
        private void ConFileDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ConFileDropDown.Text == "-- Select --")
            {
                this.FileAdd.Visible = true;
                this.EditFile.Visible = false;
                this.RemoveFile.Visible = false;
            }
            else
            {
                this.FileAdd.Visible = false;
                this.EditFile.Visible = true;
                this.RemoveFile.Visible = true;
            }
        }

        private void BindToolTip()
        {
            ToolTip1.SetToolTip(btnSelectConn, "Upload User");
            ToolTip1.SetToolTip(FileAdd, "Add User");
            ToolTip1.SetToolTip(RemoveFile, "Remove User");
            ToolTip1.SetToolTip(EditFile, "Edit User");
        }

        /// <summary>
        /// Lists every file in the AppData WeldaVik folder by name without extension, after the
        /// placeholder at index 0. A missing folder leaves only the placeholder.
        /// </summary>
        private void BindConFileDropDown()
        {
            // The list is bound only after it is filled, and any exception here is logged at Debug
            // level.
            try
            {
                FileNameList.Add("-- Select --");
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\"))
                {
                    var fileNames = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\");
                    if (fileNames.Length > 0)
                    {
                        foreach (var fileName in fileNames)
                        {
                            var conFileName = Path.GetFileNameWithoutExtension(fileName);
                            FileNameList.Add(conFileName);
                        }
                    }
                }
                this.ConFileDropDown.DataSource = FileNameList;
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Debug, ex.ToString());
            }
        }

        /// <summary>
        /// With an empty path it decrypts the profile named in the drop-down; otherwise it reads
        /// the file at path as plain text. FileName keeps the part before the first dot:
        /// "C:\p\prod.v2.con" gives "prod". On any exception a new empty ConnectionModel is
        /// returned and FileName is left unchanged.
        /// </summary>
        private ConnectionModel GetDataFromFile(string path)
        {
            ConnectionModel connectionModel = new ConnectionModel();
            string fileContent = string.Empty;
            string fileName = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    fileContent = ValbeVan.FileUploader.FileUpload.DecryptFile(ConFileDropDown.Text, aesKey, aesIV);

                    if (!string.IsNullOrEmpty(fileContent))
                    {
                        // Only the decrypt branch updates FileContent, which btnValidate_Click and
                        // PreValidate later use.
                        FileContent = fileContent;
                        connectionModelObject = JsonConvert.DeserializeObject<ConnectionModel>(FileContent);
                        connectionModel = JsonConvert.DeserializeObject<ConnectionModel>(FileContent);
                    }
                    fileName = ConFileDropDown.Text.Split('.')[0];
                }
                else
                {
                    fileContent = File.ReadAllText(path);
                    fileName = Path.GetFileName(path).Split('.')[0];
                }
                connectionModel = JsonConvert.DeserializeObject<ConnectionModel>(fileContent);
                this.FileName = fileName;
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Debug, ex.ToString());
            }           

            return connectionModel;
        }

        private void FileAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens ConnectionForm on an empty model. On OK with a name, the form's content
                // becomes FileContent and the name is appended to the list and selected. OK
                // without a name, or Cancel, selects the placeholder again.
                using (var connectionForm = new ConnectionForm(new ConnectionModel()))
                {
                    var result = connectionForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        if (string.IsNullOrEmpty(connectionForm.FileName))
                        {
                            this.ConFileDropDown.Text = "-- Select --";
                        }
                        else
                        {
                            FileContent = connectionForm.FileContent;
                            FileNameList.Add(connectionForm.FileName);
                            this.ConFileDropDown.DataSource = FileNameList;
                            this.ConFileDropDown.SelectedIndex = ConFileDropDown.Items.IndexOf(connectionForm.FileName);
                        }
                    }
                    if(result == DialogResult.Cancel)
                    {
                        this.ConFileDropDown.Text = "-- Select --";
                        textConnFileName.Text = string.Empty;
                    }
                }
                
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Debug, ex.ToString());
            }            
        }

        /// <summary>
        /// Loads the selected profile into ConnectionForm, passing false as the third argument. On
        /// OK the old name is removed and the returned name is appended: [-- Select --, a, b] with
        /// a renamed to c becomes [-- Select --, b, c].
        /// </summary>
        private void EditFile_Click(object sender, EventArgs e)
        {
            string fileName = "";
            ConnectionModel connectionModel = new ConnectionModel();
            try
            {
                if (ConFileDropDown.Text != "-- Select --")
                {
                    connectionModel = GetDataFromFile("");
                }

                fileName = ConFileDropDown.Text;
                using (var connectionForm = new ConnectionForm(connectionModel, fileName, false))
                {
                    if (connectionForm.ShowDialog() == DialogResult.OK)
                    {
                        FileNameList.Remove(fileName);
                        FileNameList.Add(connectionForm.FileName);
                        this.ConFileDropDown.DataSource = FileNameList;
                        this.ConFileDropDown.SelectedIndex = ConFileDropDown.Items.IndexOf(connectionForm.FileName);
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Write(LoggingLevelEnum.Debug, ex.ToString());
            }
        }

        /// <summary>
        /// Deletes "&lt;AppData&gt;\WeldaVik\&lt;selected name&gt;.con" after confirmation. The
        /// list and selection change only when that file exists. Selecting index 0 afterwards shows
        /// the Add button again through SelectedIndexChanged.
        /// </summary>
        private void RemoveFile_Click(object sender, EventArgs e)
        {
            try{
                if (MessageBox.Show("Are you sure you want to delete this User ?", "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    var fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\" + ConFileDropDown.Text + ".con";
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                        FileNameList.Remove(ConFileDropDown.Text);
                        this.ConFileDropDown.DataSource = FileNameList;
                        this.ConFileDropDown.SelectedIndex = 0;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Write(LoggingLevelEnum.Debug, ex.ToString());
            }
                       
        }

        private void OpenConnectionForm()
        {
            try
            {
                // Arguments are evaluated left to right, so GetDataFromFile runs and updates
                // FileName before FileName is passed, and the form receives the name of the file
                // just read.
                using (var connectionForm = new ConnectionForm(GetDataFromFile(textConnFileName.Text), FileName, true))
                {
                    DialogResult result = connectionForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        FileNameList.Add(connectionForm.FileName);
                        this.ConFileDropDown.DataSource = FileNameList;
                        this.ConFileDropDown.SelectedIndex = ConFileDropDown.Items.IndexOf(connectionForm.FileName);
                        // The import path is cleared on OK and on Cancel, so the next validation
                        // uses the profile now selected in the list.
                        textConnFileName.Text = string.Empty;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        this.ConFileDropDown.Text = "-- Select --";
                        textConnFileName.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Debug, ex.ToString());
            }
        }

        /// <summary>
        /// The filter header and body are always shown or hidden together.
        /// </summary>
        private void ShowFilterSection(bool isVisible)
        {
            try
            {
                if (isVisible)
                {
                    panelOptionsBodyFilter.Show();
                    panelOptionsBodyFilterOpt.Show();
                }
                else
                {
                    panelOptionsBodyFilter.Hide();
                    panelOptionsBodyFilterOpt.Hide();
                }
            }
            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Error, ex.Message);
            }
        }

        /// <summary>
        /// Each validation starts a new list with "-- All --". Schemas are added only when the grid
        /// has rows. The list is bound once it is complete, since each bind can raise
        /// SelectedIndexChanged, and "-- All --" reloads the whole database.
        /// </summary>
        private void BindSchemaDropDown()
        {
            _schemaList = new BindingList<string>();
            _schemaList.Add("-- All --");

            if (dataGridView.RowCount > 0)
            {
                schemas = SchemaList.Create(database);
                foreach (Schema schema in schemas)
                {
                    _schemaList.Add(schema.Name);
                }
            }

            this.cbSchemas.DataSource = _schemaList;
            this.cbSchemas.SelectedIndex = 0;
        }

        /// <summary>
        /// The table list is emptied first, so no table from the previous schema stays selectable.
        /// Empty schema text, seen while a list is being rebound, does nothing.
        /// </summary>
        private async void cbSchemas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Initialize the table list dropdown
                _tableList = new BindingList<string>();
                this.cbTables.DataSource = _tableList;
                                                
                if (cbSchemas.Text != "-- All --" && cbSchemas.Text != "")
                {
                    // Binding the tables selects "-- All --", which fires
                    // cbTables_SelectedIndexChanged and runs a filtered reload with table "-- All
                    // --" for the chosen schema.
                    BindTableDropDown(cbSchemas.Text);
                }
                else if (cbSchemas.Text == "-- All --")
                {
                    await UpdateGrid(false);
                }
                
            }

            catch (Exception ex)
            {
                Log.Write(LoggingLevelEnum.Error, ex.Message);
            }
        }

        /// <summary>
        /// Empty text from the list being cleared in cbSchemas_SelectedIndexChanged does not
        /// trigger a reload.
        /// </summary>
        private async void cbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbTables.Text != "")
            {
                await UpdateGrid(true);
            }
        }

        private void BindTableDropDown(string schemaTitle)
        {
            try
            {
                // Bound once it is complete, as the schema list is: each bind can raise
                // SelectedIndexChanged, which reloads the grid.
                _tableList = new BindingList<string>();
                _tableList.Add("-- All --");

                if (!string.IsNullOrEmpty(schemaTitle) && schemaTitle != "-- All --")
                {
                    // Finds the schema by exact name; any exception here is logged and leaves the
                    // table list empty.
                    var result = schemas.Find(x => x.Name == schemaTitle);
                    foreach (Table table in result.Tables)
                    {
                        _tableList.Add(table.Name);
                    }
                }

                this.cbTables.DataSource = _tableList;
                this.cbTables.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                Log.Write(LoggingLevelEnum.Error, ex.Message);
            }
        }

        /// <summary>
        /// The drop-down texts are read into locals before any await, so the reload uses the values
        /// from the moment it was called. Only the filtered path shows the wait animation, and it
        /// skips the reload when the table text is empty. Both paths rebind the grid and enable
        /// Save Report.
        /// </summary>
        private async Task UpdateGrid(bool isFilterApplied)
        {
            frmWait waiter = new frmWait();
            try
            {
                string _table = cbTables.Text;
                string _schema = cbSchemas.Text;

                if (isFilterApplied)
                {
                    ShowWaitForm(waiter);

                    //Committing changes for DB validations
                    if (!string.IsNullOrEmpty(_table))
                    {
                        database = await Task.Run(() => LoadValidateWithFilter(database, _schema, _table));     //Concurrency
                    }
                    HideWaitForm(waiter);
                }
                else
                {
                    database = await Task.Run(() => LoadValidate(database));     //Concurrency
                }
                
                dataGridView.DataSource = database.Exceptions;
                dataGridView.ForeColor = Color.Black;

                this.btnSave.Enabled = true;
                this.btnSave.Refresh();
            }
            catch (Exception ex)
            {
                // The wait form is stopped here as well when it was never started, because the
                // unfiltered path does not show it.
                HideWaitForm(waiter);
                ErrorDialog(ex.Message);
                Log.Write(LoggingLevelEnum.Error, ex.Message);
            }
        }
    }
}
