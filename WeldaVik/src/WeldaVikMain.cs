/*
 * A borderless WinForms window that turns its check boxes, combo box and text boxes into an
 * Options object and runs a database check in stages, keeping the window responsive.
 * btnValidate_Click starts the wait form, then PreValidate sets up Log and builds config from the
 * screen through GetScreenOptions. Next, Create, Connect, CacheAsync and LoadValidate each replace
 * the database field in turn. The finished database.Exceptions is bound to the grid, and
 * btnSave_Click later writes a report from the same database and config fields. ShowWaitForm and
 * HideWaitForm share slot 0 of waitScreenFlag across threads, and WeldaVikMain_Load must run first
 * to wire the validate button and create that slot.
 */
using ValbeVan;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WeldaVik
{
    /// <summary>
    /// Borderless main window. It collects check and logging options, runs the database check in
    /// the background behind a wait form, shows the exceptions found in the grid and saves them as
    /// a report.
    /// </summary>
    public class WeldaVikMain : Form
    {
        /// <summary>
        /// Native calls used only by panelHeader_MouseDown to hand a mouse drag on the header to
        /// the system move loop.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Border width in pixels for the Normal window state. AdjustForm compares Padding.Top with
        /// this value to decide whether the padding needs resetting.
        /// </summary>
        int borderSize = 2;
        /// <summary>
        /// Client size saved on load, before maximizing and before minimizing.
        /// iconButtonMaximise_Click assigns it back to Size on restore. Because WndProc removes the
        /// non-client area, client size and window size match.
        /// </summary>
        Size formSize;

        /// <summary>
        /// True while the options menu is at its wide 354-pixel layout. iconButtonMenu_Click flips
        /// it, and the three section buttons force it back to true.
        /// </summary>
        bool ShowOptions = true;
        /// <summary>
        /// Replaced whole by GetScreenOptions on every read of the screen and by Options.Load.
        /// PreValidate passes it to DatabaseConfig.Load.
        /// </summary>
        Options options = new Options();
        /// <summary>
        /// Set in PreValidate on the UI thread. btnSave_Click later reads its OutputFormat for the
        /// report, so it always reflects the most recent validation attempt.
        /// </summary>
        DatabaseConfig config;
        /// <summary>
        /// Each validation stage replaces this field with the object returned by the previous
        /// stage. btnSave_Click and the grid read the final value.
        /// </summary>
        Database database;
        /// <summary>
        /// One wait form created with the main form and reused by every run through Start and Stop.
        /// It is also passed to Database.Create.
        /// </summary>
        frmWait waiter = new frmWait();
        /// <summary>
        /// Used as a bool shared between threads. Only key 0 is written or read. It is true while
        /// the polling loop in ShowWaitForm should keep redrawing.
        /// </summary>
        ConcurrentDictionary<int, bool> waitScreenFlag = new ConcurrentDictionary<int, bool>();
        /// <summary>
        /// Holds the polling task started by ShowWaitForm. It ends by itself once slot 0 of
        /// waitScreenFlag turns false.
        /// </summary>
        Task uiTask;

        public WeldaVikMain()
        {
            InitializeComponent();
            // The padding shows the form's dark BackColor as a 2-pixel border around the docked
            // panels. AdjustForm restores this value after the window is maximized and then
            // returned to Normal.
            this.Padding = new Padding(borderSize);
            // Same grey as the designer's panelOptions, so the 2-pixel border blends into the menu
            // along the left edge.
            this.BackColor = Color.FromArgb(61, 61, 61);
        }

        /// <summary>
        /// The handler does not check e.Button, so any mouse button pressed on the header starts
        /// the window move.
        /// </summary>
        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // WM_SYSCOMMAND (0x112) with 0xF012 starts the system move loop, so the borderless
            // window can be dragged by its header panel. ReleaseCapture must run first, or the
            // panel keeps the mouse and the move never starts.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// WM_NCCALCSIZE (0x83) with wParam 1 asks the form to size its non-client area. Returning
        /// without calling base leaves no title bar or system frame, so the whole window is client
        /// area. Any other value of wParam still goes to base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x83)
            {
                if (m.WParam.ToInt32() == 1) return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Only Normal and Maximized are handled, so minimizing leaves Padding as it was. In Normal
        /// state the padding is replaced only when it differs, which avoids a relayout on every
        /// resize event.
        /// </summary>
        private void AdjustForm()
        {
            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    if (this.Padding.Top != borderSize)
                        this.Padding = new Padding(borderSize);
                    break;

                case FormWindowState.Maximized:
                    // The bottom padding is 0, so in the maximized state the footer panel reaches
                    // the window's bottom edge.
                    this.Padding = new Padding(8, 8, 8, 0);
                    break;
            }
        }

        /// <summary>
        /// Resize also fires when WindowState changes, so every maximize, restore or minimize
        /// passes through AdjustForm.
        /// </summary>
        private void WeldaVikMain_Resize(object sender, EventArgs e)
        {
            AdjustForm();
        }

        /// <summary>
        /// Rebuilding the menu hides every option body, so toggling also closes whichever section
        /// was open.
        /// </summary>
        private void iconButtonMenu_Click(object sender, EventArgs e)
        {
            ShowOptions = !ShowOptions;
            SetMenuOnLoadOnToggle(ShowOptions);
        }

        private void WeldaVikMain_Load(object sender, EventArgs e)
        {
            // This is wired here rather than in the designer because the handler returns a Task,
            // and an EventHandler must return void. The lambda awaits it, so exceptions rethrown
            // by the handler surface on the UI thread.
            btnValidate.Click += async (s, x) => { await btnValidate_Click(s, x); };
            // The starting size is recorded before any maximize, so the first restore has a value
            // to return to.
            formSize = this.ClientSize;
            // ShowOptions starts true, so this flip makes the form open with the options menu
            // collapsed to 60 pixels.
            ShowOptions = !ShowOptions;
            SetMenuOnLoadOnToggle(ShowOptions);
            // Selecting "Info" here keeps SelectedItem non-null. PreValidate and GetScreenOptions
            // call ToString on it.
            cboLoggingLevel.SelectedIndex = 0;
            // Key 0 is the only slot ShowWaitForm's polling loop reads. It must exist before that
            // loop starts, or the indexer read throws KeyNotFoundException.
            waitScreenFlag.TryAdd(0, false);
            this.Refresh();
            this.Show();
            // Set after InitializeComponent has run, so these fonts replace the grid's designer
            // styles for cells and headers.
            dataGridView.DefaultCellStyle.Font = new Font("Verdana", 8);
            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 10);
        }

        /// <summary>
        /// Load, Validate and Close are chained, and each returns the Database that the next call
        /// uses. The whole chain runs on a pool thread.
        /// </summary>
        async Task<Database> LoadValidate(Database database)
        {
            return await Task.Run(() =>
            {
                // Any exception thrown by one of the three calls passes through both awaits and
                // reaches the catch in btnValidate_Click.
                return database.Load().Validate().Close();
            });
        }


        /// <summary>
        /// Runs on the thread pool, so InvokeRequired is normally true and each block that touches
        /// controls is marshalled to the UI thread. The else branches cover a call made on the UI
        /// thread. Logging is configured before anything else so later failures can be written to
        /// the log. Returns false after showing its own error, and the caller then stops.
        /// </summary>
        async Task<bool> PreValidate()
        {
            // The bool the lambda returns becomes PreValidate's result. The caller awaits it
            // without blocking the UI thread.
            return await Task.Run(() =>
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate {
                        // The format is fixed to Tab here. This matches the "TAB" that
                        // GetScreenOptions stores and the OutputFormat set on config.
                        Log.SetLoggingFormat(FileFormatEnum.Tab);
                        Log.SetLoggingLevel(cboLoggingLevel.SelectedItem.ToString().Parse());
                        Log.SetOutputDirectory(textLogDir.Text);
                        Log.SetOutputFilenameTemplate(textLogFileName.Text.PopulateFilenameTemplate());
                        Log.SetOutputFilename();
                    }));
                }
                else
                {
                    Log.SetLoggingFormat(FileFormatEnum.Tab);
                    Log.SetLoggingLevel(cboLoggingLevel.SelectedItem.ToString().Parse());
                    Log.SetOutputDirectory(textLogDir.Text);
                    Log.SetOutputFilenameTemplate(textLogFileName.Text.PopulateFilenameTemplate());
                    Log.SetOutputFilename();
                }

                try
                {
                    // This first write tests the settings above. If it throws, nothing further is
                    // logged and the run stops before the connection file is read.
                    Log.Write(LoggingLevelEnum.Info, "Beginning prevalidation.");
                }
                catch (Exception x)
                {
                    // This raw message box is shown from the pool thread with no owner window,
                    // before the marshalled dialog that follows.
                    MessageBox.Show(x.Message);
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            HideWaitForm();
                            ErrorDialog("Could not begin logging. Make sure logging options are selected.");
                        }));
                    }
                    else
                    {
                        HideWaitForm();
                        ErrorDialog("Could not begin logging. Make sure logging options are selected.");
                    }
                    return false;
                }
                try
                {
                    if (this.InvokeRequired)
                    {
                        // GetScreenOptions reads controls, so it runs inside Invoke.
                        // DatabaseConfig.Load then runs on the UI thread as well, inside the same
                        // delegate.
                        this.Invoke(new MethodInvoker(delegate {
                            GetScreenOptions();
                            config = DatabaseConfig.Load(textConnFileName.Text, options);
                            config.OutputFormat = FileFormatEnum.Tab;
                        }));
                    }
                    else
                    {
                        GetScreenOptions();
                        config = DatabaseConfig.Load(textConnFileName.Text, options);
                        config.OutputFormat = FileFormatEnum.Tab;
                    }
                }
                catch (Exception x)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            HideWaitForm();
                            ErrorDialog("Could not load connection file. Make sure connection options are selected.");
                        }));
                    }
                    else
                    {
                        ErrorDialog("Could not load connection file. Make sure connection options are selected.");
                    }
                    // Logging already worked at the first write, so both messages can be recorded.
                    // The short text goes at Error level and the full exception text only at
                    // Debug.
                    Log.Write(LoggingLevelEnum.Error, "Could not load connection file. Make sure connection options are selected.");
                    Log.Write(LoggingLevelEnum.Debug, x.ToString());
                    // Whichever branch ran, btnValidate_Click calls HideWaitForm again once it
                    // sees false.
                    return false;
                }

                // At least one main check must be on. A sub-option alone cannot pass this test,
                // because checking a sub-option also checks its parent.
                if(!checkPKs.Checked && !checkUCs.Checked && !checkFKs.Checked)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate {
                            HideWaitForm();
                            ErrorDialog("No validation option selected. Cannot continue. Select validation options and try again.");
                        }));
                    }
                    else
                    {
                        HideWaitForm();
                        ErrorDialog("No validation option selected. Cannot continue. Select validation options and try again.");
                    }
                    Log.Write(LoggingLevelEnum.Error, "No validation option selected. Cannot continue. Select validation options and try again.");
                    return false;
                }
                // Reaching here means logging started, config loaded and at least one check was
                // chosen.
                return true;
            });
        }

        /// <summary>
        /// Called on the UI thread, either directly or through Invoke from PreValidate.
        /// </summary>
        private void HideWaitForm()
        {
            // The flag is cleared before the wait form stops, so the polling loop does not post
            // another redraw to a stopped form.
            waitScreenFlag[0] = false;
            waiter.Stop();
        }
        /// <summary>
        /// Passing this as the owner makes the message box modal to the main window.
        /// </summary>
        private void ErrorDialog(String error)
        {
            MessageBox.Show(this, error, "Error occurred.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The wait form is started before the flag is set, so the loop's first redraw always finds
        /// a running form.
        /// </summary>
        private void ShowWaitForm()
        {
            waiter.Start();
            waitScreenFlag[0] = true;

            // Polls every 100 ms until HideWaitForm clears the flag. The loop exits within one
            // tick after that. Each redraw is marshalled onto the wait form's thread.
            uiTask = Task.Run(async () =>
            {
                while (waitScreenFlag[0])
                {
                    await Task.Delay(100);
                    if (waiter.InvokeRequired)
                    {
                        waiter.Invoke(new MethodInvoker(delegate {
                            waiter.UpdateImage();
                            // DoEvents processes the messages queued on the wait form's thread, so
                            // the new image is drawn before the next tick.
                            Application.DoEvents();
                        }));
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
        /// Both states hide every option body. The expanded state restores button captions from
        /// each Tag, and the collapsed state blanks them so only the icons show. Layout is
        /// suspended so the width and visibility changes are applied in one pass.
        /// </summary>
        private void SetMenuOnLoadOnToggle(bool ShowOptions)
        {
            if (ShowOptions)
            {
                this.SuspendLayout();

                // 354 is the expanded width and 60 the collapsed strip. The option bodies shown or
                // hidden are the same in both branches. Only the width and button captions differ.
                panelOptions.Width = 354;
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
                this.Refresh();
                this.ResumeLayout();
            }
            else
            {
                this.SuspendLayout();

                panelOptions.Width = 60;
                panelOptionsBodyUpload.Show();
                panelOptionsBodyDBConst.Show();
                panelOptionsBodyDBConstOpt.Hide();
                panelOptionsBodyConn.Show();
                panelOptionsBodyConnOpt.Hide();
                panelOptionsBodyLog.Show();
                panelOptionsBodyLogOptions.Hide();
                iconBtnConstraints.Text = "";
                iconBtnConnection.Text = "";
                iconBtnLogging.Text = "";
                btnExit.Text = "";
                this.Refresh();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// At most one option body is open at a time. A collapsed menu is expanded first, so the
        /// opened panel is not squeezed into the 60-pixel strip.
        /// </summary>
        private void iconBtnConstraints_Click(object sender, EventArgs e)
        {
            if (panelOptionsBodyDBConstOpt.Visible)
            {
                panelOptionsBodyDBConstOpt.Visible = false;
            }
            else
            {
                if (!ShowOptions)
                {
                    ShowOptions = true;
                    SetMenuOnLoadOnToggle(ShowOptions);
                }
                panelOptionsBodyDBConstOpt.Visible = true;
                panelOptionsBodyConnOpt.Visible = false;
                panelOptionsBodyLogOptions.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as iconBtnConstraints_Click, applied to the connection section.
        /// </summary>
        private void iconBtnConnection_Click(object sender, EventArgs e)
        {
            if (panelOptionsBodyConnOpt.Visible)
            {
                panelOptionsBodyConnOpt.Visible = false;
            }
            else
            {
                if(!ShowOptions)
                {
                    ShowOptions = true;
                    SetMenuOnLoadOnToggle(ShowOptions);
                }
                panelOptionsBodyDBConstOpt.Visible = false;
                panelOptionsBodyConnOpt.Visible = true;
                panelOptionsBodyLogOptions.Visible = false;
            }
        }

        /// <summary>
        /// Same rule as iconBtnConstraints_Click, applied to the logging section.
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
                    SetMenuOnLoadOnToggle(ShowOptions);
                }
                panelOptionsBodyDBConstOpt.Visible = false;
                panelOptionsBodyConnOpt.Visible = false;
                panelOptionsBodyLogOptions.Visible = true;
            }
        }

        /// <summary>
        /// Application.Exit closes every open form, including the wait form, and then ends the
        /// message loop.
        /// </summary>
        private void iconButtonClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The size is saved just before maximizing. On restore, Resize first runs AdjustForm to
        /// put back the 2-pixel padding, and then Size is reset to the saved value.
        /// </summary>
        private void iconButtonMaximise_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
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

        private void iconButtonMinimise_Click(object sender, EventArgs e)
        {
            // The size is recorded before minimizing, so formSize stays current even when the
            // window is minimized from the Normal state.
            formSize = this.ClientSize;
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Behaves exactly like the close button in the header.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Each sub-option implies its parent check: clearing the parent clears its sub-options,
        /// and checking a sub-option checks the parent. Each handler acts on only one direction of
        /// the change, so the two handlers never trigger each other in a loop.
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

        private void checkUCs_CheckedChanged(object sender, EventArgs e)
        {
            if(!checkUCs.Checked)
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

        private void checkFKs_CheckedChanged(object sender, EventArgs e)
        {
            // Example: with both FK sub-options on, clearing checkFKs clears IgnoreNull and then
            // WarnNullable. Each of their handlers sees Checked false and does nothing, so the
            // chain stops after one step.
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
        /// Only OK copies the chosen path. Cancel leaves the text box as it was. The dialog filter
        /// offers .con files.
        /// </summary>
        private void btnSelectConn_Click(object sender, EventArgs e)
        {
            if (openConnectionFileDialog.ShowDialog() == DialogResult.OK)
            {
                textConnFileName.Text = openConnectionFileDialog.FileName;
            }
        }

        private void buttonSelectLogDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogLogDir.ShowDialog() == DialogResult.OK)
            {
                textLogDir.Text = folderBrowserDialogLogDir.SelectedPath;
            }
        }

        private void btnLoadOptions_Click(object sender, EventArgs e)
        {
            if (openOptionsFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The loaded object replaces the field completely. SetScreenOptions then copies it
                // onto the controls, and the next GetScreenOptions reads them back.
                options = Options.Load(openOptionsFileDialog.FileName);
                SetScreenOptions();
            }
        }
        /// <summary>
        /// Each parent check box is set before its sub-options. A sub-option that is true re-checks
        /// its parent through the CheckedChanged handlers, so a loaded file can never leave a
        /// warning on while its check is off.
        /// </summary>
        private void SetScreenOptions()
        {
            textConnFileName.Text = options.ConnFile;
            checkPKs.Checked = options.CheckPK;
            checkWarnNoPKs.Checked = options.WarnOnNoPK;
            checkUCs.Checked = options.CheckUC;
            checkWarnNoUCs.Checked = options.WarnOnNoUC;
            checkWarnNullableUCs.Checked = options.WarnOnNullableUC;
            checkFKs.Checked = options.CheckFK;
            checkIgnoreNullFKs.Checked = options.IgnoreNullsInFK;
            checkWarnNullableFKs.Checked = options.WarnOnNullableFK;
            // The stored level string is matched against the combo items by value. For example,
            // "Warning" selects the second item.
            cboLoggingLevel.SelectedItem = options.loggingLevel;
            // For a LogFile with no directory part, such as "run.csv", GetDirectoryName returns an
            // empty string and the directory box is cleared.
            textLogDir.Text = System.IO.Path.GetDirectoryName(options.LogFile);
            // Splits the stored path back into directory and name. For example, "C:\logs\run.csv"
            // gives the directory "C:\logs" and the name "run.csv"; "run.csv" alone gives the same name.
            textLogFileName.Text = System.IO.Path.GetFileName(options.LogFile);
        }

        /// <summary>
        /// A new Options object is built every time, so nothing from a previously loaded file
        /// carries over. The log format is always TAB, whatever the file held.
        /// </summary>
        private void GetScreenOptions()
        {
            options = new Options();
            options.ConnFile = textConnFileName.Text;
            options.CheckPK = checkPKs.Checked;
            options.WarnOnNoPK = checkWarnNoPKs.Checked;
            options.CheckUC = checkUCs.Checked;
            options.WarnOnNoUC = checkWarnNoUCs.Checked;
            options.WarnOnNullableUC = checkWarnNullableUCs.Checked;
            options.CheckFK = checkFKs.Checked;
            options.IgnoreNullsInFK = checkIgnoreNullFKs.Checked;
            options.WarnOnNullableFK = checkWarnNullableFKs.Checked;
            // SelectedItem is non-null here because Load selects index 0 and the DropDownList
            // style allows no free text.
            options.loggingLevel = cboLoggingLevel.SelectedItem.ToString();
            options.LogLevel = options.loggingLevel.Parse();
            options.logFileFormat = "TAB";
            options.LogFormat = options.logFileFormat.Parse(true);
            // Path.Combine joins the two boxes. For example, "C:\logs" and "run.csv" give
            // "C:\logs\run.csv".
            options.LogFile = System.IO.Path.Combine(textLogDir.Text, textLogFileName.Text);
        }

        /// <summary>
        /// The screen is read first, so the saved file matches the controls exactly. This also
        /// replaces the options field in memory.
        /// </summary>
        private void btnSaveOptions_Click(object sender, EventArgs e)
        {
            if (saveOptionsFileDialog.ShowDialog() == DialogResult.OK)
            {
                GetScreenOptions();
                options.Save(saveOptionsFileDialog.FileName);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Passing this makes the save dialog modal to the main window. database and config are
            // the ones left by the last validation run.
            if (saveReportFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Any failure while writing the report, whatever its cause, ends in the same
                    // warning message.
                    database.OutputReport(saveReportFileDialog.FileName, config.OutputFormat);
                    MessageBox.Show("Save operation completed.","Press OK to continue.",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("Save operation failed.","Press OK to continue.",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// The method returns Task, so it cannot be attached in the designer. WeldaVikMain_Load
        /// attaches it through an async lambda.
        /// </summary>
        private async Task btnValidate_Click(object sender, EventArgs e)
        {
            // Only an empty path is rejected here. Any other text goes on to DatabaseConfig.Load
            // inside PreValidate.
            if (String.IsNullOrEmpty(textConnFileName.Text))
            {
                ErrorDialog("Could not load connection file. Make sure connection options are selected.");
            }
            else
            {
                // Save stays disabled for the whole run. A report can then only be written from a
                // database that has finished LoadValidate.
                ShowWaitForm();
                btnSave.Enabled = false;
                btnSave.Refresh();
                // PreValidate has already shown its own error by the time it returns false. Only
                // the wait form is left to hide.
                if (!await PreValidate())
                {
                    HideWaitForm();
                    return;
                }

                try
                {
                    // The steps run strictly in order: Create, Connect, CacheAsync, then Load,
                    // Validate and Close. Each step replaces the database field with the object it
                    // returns. Task.Run unwraps the Task<Database> from LoadValidate, so the
                    // awaited value is the Database itself.
                    database = await Task.Run(() =>
                    {
                        // Database.Create is given the shared wait form together with the config
                        // built in PreValidate.
                        return Database.Create(config, waiter);
                    });

                    database = await Task.Run(() =>
                    {
                        return database.Connect();
                    });

                    database = await Task.Run(() =>
                    {
                        return database.CacheAsync();
                    });

                    database = await Task.Run(() =>
                    {
                        return LoadValidate(database);
                    });
                    // After each await, execution returns to the UI thread that raised the click.
                    // The grid binding and the Save button are therefore updated on that thread.
                    dataGridView.DataSource = database.Exceptions;

                    btnSave.Enabled = true;
                    btnSave.Refresh();
                    HideWaitForm();
                }
                catch (Exception x)
                {
                    // The wait form is hidden, the log ended and the error shown, so a failed run
                    // leaves neither open and does not end the program.
                    HideWaitForm();
                    Log.Write(LoggingLevelEnum.Error, x.Message);
                    Log.End();
                    ErrorDialog(x.Message);
                    return;
                }
                // The log is ended on both the success and the failure path, but only after
                // logging has started in PreValidate.
                Log.End();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning a call through Dispose()
            // and not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole control tree. The form adds panelDb, panelFooter, panelHeader and then
        /// panelOptions, and WinForms docks the last added control first. So the left menu takes
        /// the full 1108-pixel height. The header and footer then span the remaining 713 pixels
        /// starting at x 399, and panelDb fills what is left. btnValidate gets no Click handler
        /// here, and cboLoggingLevel lists "Info" at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelOptionsBody = new System.Windows.Forms.Panel();
            this.panelOptionsBodyLogOptions = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSelectLogDir = new FontAwesome.Sharp.IconButton();
            this.cboLoggingLevel = new System.Windows.Forms.ComboBox();
            this.textLogFileName = new System.Windows.Forms.TextBox();
            this.textLogDir = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblDir = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.panelOptionsBodyLog = new System.Windows.Forms.Panel();
            this.iconBtnLogging = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyConnOpt = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSelectConn = new FontAwesome.Sharp.IconButton();
            this.textConnFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelOptionsBodyConn = new System.Windows.Forms.Panel();
            this.iconBtnConnection = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyDBConstOpt = new System.Windows.Forms.Panel();
            this.grpBoxFK = new System.Windows.Forms.GroupBox();
            this.checkWarnNullableFKs = new System.Windows.Forms.CheckBox();
            this.checkIgnoreNullFKs = new System.Windows.Forms.CheckBox();
            this.checkFKs = new System.Windows.Forms.CheckBox();
            this.grpBoxUC = new System.Windows.Forms.GroupBox();
            this.checkWarnNullableUCs = new System.Windows.Forms.CheckBox();
            this.checkWarnNoUCs = new System.Windows.Forms.CheckBox();
            this.checkUCs = new System.Windows.Forms.CheckBox();
            this.grpBoxPK = new System.Windows.Forms.GroupBox();
            this.checkWarnNoPKs = new System.Windows.Forms.CheckBox();
            this.checkPKs = new System.Windows.Forms.CheckBox();
            this.panelOptionsBodyDBConst = new System.Windows.Forms.Panel();
            this.iconBtnConstraints = new FontAwesome.Sharp.IconButton();
            this.panelOptionsBodyUpload = new System.Windows.Forms.Panel();
            this.btnSaveOptions = new FontAwesome.Sharp.IconButton();
            this.btnLoadOptions = new FontAwesome.Sharp.IconButton();
            this.panelOptionsFooter = new System.Windows.Forms.Panel();
            this.btnExit = new FontAwesome.Sharp.IconButton();
            this.panelOptionsHeader = new System.Windows.Forms.Panel();
            this.iconButtonMenu = new FontAwesome.Sharp.IconButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelAppHeader = new System.Windows.Forms.Label();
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
            this.panelOptions.SuspendLayout();
            this.panelOptionsBody.SuspendLayout();
            this.panelOptionsBodyLogOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelOptionsBodyLog.SuspendLayout();
            this.panelOptionsBodyConnOpt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelOptionsBodyConn.SuspendLayout();
            this.panelOptionsBodyDBConstOpt.SuspendLayout();
            this.grpBoxFK.SuspendLayout();
            this.grpBoxUC.SuspendLayout();
            this.grpBoxPK.SuspendLayout();
            this.panelOptionsBodyDBConst.SuspendLayout();
            this.panelOptionsBodyUpload.SuspendLayout();
            this.panelOptionsFooter.SuspendLayout();
            this.panelOptionsHeader.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.panelDb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOptions
            // 
            this.panelOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.panelOptions.Controls.Add(this.panelOptionsBody);
            this.panelOptions.Controls.Add(this.panelOptionsFooter);
            this.panelOptions.Controls.Add(this.panelOptionsHeader);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(399, 1108);
            this.panelOptions.TabIndex = 0;
            // 
            // panelOptionsBody
            // 
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyLogOptions);
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyLog);
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyConnOpt);
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyConn);
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyDBConstOpt);
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyDBConst);
            this.panelOptionsBody.Controls.Add(this.panelOptionsBodyUpload);
            this.panelOptionsBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsBody.Location = new System.Drawing.Point(0, 63);
            this.panelOptionsBody.Name = "panelOptionsBody";
            this.panelOptionsBody.Size = new System.Drawing.Size(399, 960);
            this.panelOptionsBody.TabIndex = 2;
            // 
            // panelOptionsBodyLogOptions
            // 
            this.panelOptionsBodyLogOptions.Controls.Add(this.groupBox1);
            this.panelOptionsBodyLogOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyLogOptions.Location = new System.Drawing.Point(0, 725);
            this.panelOptionsBodyLogOptions.Name = "panelOptionsBodyLogOptions";
            this.panelOptionsBodyLogOptions.Size = new System.Drawing.Size(399, 180);
            this.panelOptionsBodyLogOptions.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSelectLogDir);
            this.groupBox1.Controls.Add(this.cboLoggingLevel);
            this.groupBox1.Controls.Add(this.textLogFileName);
            this.groupBox1.Controls.Add(this.textLogDir);
            this.groupBox1.Controls.Add(this.lblFileName);
            this.groupBox1.Controls.Add(this.lblDir);
            this.groupBox1.Controls.Add(this.lblLevel);
            this.groupBox1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Location = new System.Drawing.Point(10, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 160);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connection";
            // 
            // buttonSelectLogDir
            // 
            this.buttonSelectLogDir.FlatAppearance.BorderSize = 0;
            this.buttonSelectLogDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectLogDir.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            this.buttonSelectLogDir.IconColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSelectLogDir.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.buttonSelectLogDir.IconSize = 35;
            this.buttonSelectLogDir.Location = new System.Drawing.Point(336, 77);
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
            this.cboLoggingLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLoggingLevel.FormattingEnabled = true;
            this.cboLoggingLevel.Items.AddRange(new object[] {
            "Info",
            "Warning",
            "Error",
            "Critical",
            "Debug",
            "None"});
            this.cboLoggingLevel.Location = new System.Drawing.Point(87, 35);
            this.cboLoggingLevel.Name = "cboLoggingLevel";
            this.cboLoggingLevel.Size = new System.Drawing.Size(280, 30);
            this.cboLoggingLevel.TabIndex = 5;
            // 
            // textLogFileName
            // 
            this.textLogFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLogFileName.Location = new System.Drawing.Point(87, 117);
            this.textLogFileName.Name = "textLogFileName";
            this.textLogFileName.Size = new System.Drawing.Size(278, 25);
            this.textLogFileName.TabIndex = 4;
            this.textLogFileName.Text = "sdi-log-{$datetime:24h}.csv";
            // 
            // textLogDir
            // 
            this.textLogDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLogDir.Location = new System.Drawing.Point(87, 77);
            this.textLogDir.Name = "textLogDir";
            this.textLogDir.Size = new System.Drawing.Size(250, 28);
            this.textLogDir.TabIndex = 3;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(16, 120);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(59, 20);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "Name :";
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(16, 78);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(37, 20);
            this.lblDir.TabIndex = 1;
            this.lblDir.Text = "Dir :";
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Location = new System.Drawing.Point(16, 38);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(54, 20);
            this.lblLevel.TabIndex = 0;
            this.lblLevel.Text = "Level :";
            // 
            // panelOptionsBodyLog
            // 
            this.panelOptionsBodyLog.Controls.Add(this.iconBtnLogging);
            this.panelOptionsBodyLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyLog.Location = new System.Drawing.Point(0, 659);
            this.panelOptionsBodyLog.Name = "panelOptionsBodyLog";
            this.panelOptionsBodyLog.Size = new System.Drawing.Size(399, 66);
            this.panelOptionsBodyLog.TabIndex = 5;
            // 
            // iconBtnLogging
            // 
            this.iconBtnLogging.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.iconBtnLogging.FlatAppearance.BorderSize = 0;
            this.iconBtnLogging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconBtnLogging.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconBtnLogging.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.iconBtnLogging.IconChar = FontAwesome.Sharp.IconChar.Terminal;
            this.iconBtnLogging.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconBtnLogging.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconBtnLogging.IconSize = 35;
            this.iconBtnLogging.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconBtnLogging.Location = new System.Drawing.Point(0, 6);
            this.iconBtnLogging.Name = "iconBtnLogging";
            this.iconBtnLogging.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconBtnLogging.Size = new System.Drawing.Size(399, 52);
            this.iconBtnLogging.TabIndex = 8;
            this.iconBtnLogging.Tag = " Logging";
            this.iconBtnLogging.Text = " Logging";
            this.iconBtnLogging.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconBtnLogging.UseVisualStyleBackColor = false;
            this.iconBtnLogging.Click += new System.EventHandler(this.iconBtnLogging_Click);
            // 
            // panelOptionsBodyConnOpt
            // 
            this.panelOptionsBodyConnOpt.Controls.Add(this.groupBox2);
            this.panelOptionsBodyConnOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyConnOpt.Location = new System.Drawing.Point(0, 559);
            this.panelOptionsBodyConnOpt.Name = "panelOptionsBodyConnOpt";
            this.panelOptionsBodyConnOpt.Size = new System.Drawing.Size(399, 100);
            this.panelOptionsBodyConnOpt.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSelectConn);
            this.groupBox2.Controls.Add(this.textConnFileName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Location = new System.Drawing.Point(10, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(375, 83);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Connection";
            // 
            // btnSelectConn
            // 
            this.btnSelectConn.FlatAppearance.BorderSize = 0;
            this.btnSelectConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectConn.IconChar = FontAwesome.Sharp.IconChar.FileImport;
            this.btnSelectConn.IconColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelectConn.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSelectConn.IconSize = 35;
            this.btnSelectConn.Location = new System.Drawing.Point(336, 38);
            this.btnSelectConn.Name = "btnSelectConn";
            this.btnSelectConn.Size = new System.Drawing.Size(32, 29);
            this.btnSelectConn.TabIndex = 10;
            this.btnSelectConn.UseVisualStyleBackColor = true;
            this.btnSelectConn.Click += new System.EventHandler(this.btnSelectConn_Click);
            // 
            // textConnFileName
            // 
            this.textConnFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textConnFileName.Location = new System.Drawing.Point(63, 38);
            this.textConnFileName.Name = "textConnFileName";
            this.textConnFileName.Size = new System.Drawing.Size(274, 28);
            this.textConnFileName.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Dir :";
            // 
            // panelOptionsBodyConn
            // 
            this.panelOptionsBodyConn.Controls.Add(this.iconBtnConnection);
            this.panelOptionsBodyConn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyConn.Location = new System.Drawing.Point(0, 494);
            this.panelOptionsBodyConn.Name = "panelOptionsBodyConn";
            this.panelOptionsBodyConn.Size = new System.Drawing.Size(399, 65);
            this.panelOptionsBodyConn.TabIndex = 3;
            // 
            // iconBtnConnection
            // 
            this.iconBtnConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.iconBtnConnection.FlatAppearance.BorderSize = 0;
            this.iconBtnConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconBtnConnection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconBtnConnection.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.iconBtnConnection.IconChar = FontAwesome.Sharp.IconChar.Plug;
            this.iconBtnConnection.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconBtnConnection.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconBtnConnection.IconSize = 35;
            this.iconBtnConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconBtnConnection.Location = new System.Drawing.Point(2, 5);
            this.iconBtnConnection.Name = "iconBtnConnection";
            this.iconBtnConnection.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconBtnConnection.Size = new System.Drawing.Size(398, 52);
            this.iconBtnConnection.TabIndex = 7;
            this.iconBtnConnection.Tag = " Connection";
            this.iconBtnConnection.Text = " Connection";
            this.iconBtnConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconBtnConnection.UseVisualStyleBackColor = false;
            this.iconBtnConnection.Click += new System.EventHandler(this.iconBtnConnection_Click);
            // 
            // panelOptionsBodyDBConstOpt
            // 
            this.panelOptionsBodyDBConstOpt.Controls.Add(this.grpBoxFK);
            this.panelOptionsBodyDBConstOpt.Controls.Add(this.grpBoxUC);
            this.panelOptionsBodyDBConstOpt.Controls.Add(this.grpBoxPK);
            this.panelOptionsBodyDBConstOpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyDBConstOpt.Location = new System.Drawing.Point(0, 120);
            this.panelOptionsBodyDBConstOpt.Name = "panelOptionsBodyDBConstOpt";
            this.panelOptionsBodyDBConstOpt.Size = new System.Drawing.Size(399, 374);
            this.panelOptionsBodyDBConstOpt.TabIndex = 2;
            // 
            // grpBoxFK
            // 
            this.grpBoxFK.Controls.Add(this.checkWarnNullableFKs);
            this.grpBoxFK.Controls.Add(this.checkIgnoreNullFKs);
            this.grpBoxFK.Controls.Add(this.checkFKs);
            this.grpBoxFK.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.grpBoxFK.Location = new System.Drawing.Point(12, 234);
            this.grpBoxFK.Name = "grpBoxFK";
            this.grpBoxFK.Size = new System.Drawing.Size(375, 129);
            this.grpBoxFK.TabIndex = 8;
            this.grpBoxFK.TabStop = false;
            this.grpBoxFK.Text = "Foregin Key";
            // 
            // checkWarnNullableFKs
            // 
            this.checkWarnNullableFKs.AutoSize = true;
            this.checkWarnNullableFKs.Location = new System.Drawing.Point(21, 94);
            this.checkWarnNullableFKs.Name = "checkWarnNullableFKs";
            this.checkWarnNullableFKs.Size = new System.Drawing.Size(246, 24);
            this.checkWarnNullableFKs.TabIndex = 2;
            this.checkWarnNullableFKs.Text = "Warn On Nullable Foreign Key";
            this.checkWarnNullableFKs.UseVisualStyleBackColor = true;
            this.checkWarnNullableFKs.CheckedChanged += new System.EventHandler(this.checkWarnNullableFKs_CheckedChanged);
            // 
            // checkIgnoreNullFKs
            // 
            this.checkIgnoreNullFKs.AutoSize = true;
            this.checkIgnoreNullFKs.Checked = true;
            this.checkIgnoreNullFKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIgnoreNullFKs.Location = new System.Drawing.Point(21, 60);
            this.checkIgnoreNullFKs.Name = "checkIgnoreNullFKs";
            this.checkIgnoreNullFKs.Size = new System.Drawing.Size(188, 24);
            this.checkIgnoreNullFKs.TabIndex = 1;
            this.checkIgnoreNullFKs.Text = "Ignore Null FK Values";
            this.checkIgnoreNullFKs.UseVisualStyleBackColor = true;
            this.checkIgnoreNullFKs.CheckedChanged += new System.EventHandler(this.checkIgnoreNullFKs_CheckedChanged);
            // 
            // checkFKs
            // 
            this.checkFKs.AutoSize = true;
            this.checkFKs.Checked = true;
            this.checkFKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFKs.Location = new System.Drawing.Point(21, 26);
            this.checkFKs.Name = "checkFKs";
            this.checkFKs.Size = new System.Drawing.Size(176, 24);
            this.checkFKs.TabIndex = 0;
            this.checkFKs.Text = "Check Foreign Keys";
            this.checkFKs.UseVisualStyleBackColor = true;
            this.checkFKs.CheckedChanged += new System.EventHandler(this.checkFKs_CheckedChanged);
            // 
            // grpBoxUC
            // 
            this.grpBoxUC.Controls.Add(this.checkWarnNullableUCs);
            this.grpBoxUC.Controls.Add(this.checkWarnNoUCs);
            this.grpBoxUC.Controls.Add(this.checkUCs);
            this.grpBoxUC.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.grpBoxUC.Location = new System.Drawing.Point(12, 98);
            this.grpBoxUC.Name = "grpBoxUC";
            this.grpBoxUC.Size = new System.Drawing.Size(375, 132);
            this.grpBoxUC.TabIndex = 7;
            this.grpBoxUC.TabStop = false;
            this.grpBoxUC.Text = "Unique Constraints";
            // 
            // checkWarnNullableUCs
            // 
            this.checkWarnNullableUCs.AutoSize = true;
            this.checkWarnNullableUCs.Location = new System.Drawing.Point(21, 94);
            this.checkWarnNullableUCs.Name = "checkWarnNullableUCs";
            this.checkWarnNullableUCs.Size = new System.Drawing.Size(290, 24);
            this.checkWarnNullableUCs.TabIndex = 2;
            this.checkWarnNullableUCs.Text = "Warn On Nullable Unique Constraint";
            this.checkWarnNullableUCs.UseVisualStyleBackColor = true;
            this.checkWarnNullableUCs.CheckedChanged += new System.EventHandler(this.checkWarnNullableUCs_CheckedChanged);
            // 
            // checkWarnNoUCs
            // 
            this.checkWarnNoUCs.AutoSize = true;
            this.checkWarnNoUCs.Location = new System.Drawing.Point(21, 60);
            this.checkWarnNoUCs.Name = "checkWarnNoUCs";
            this.checkWarnNoUCs.Size = new System.Drawing.Size(254, 24);
            this.checkWarnNoUCs.TabIndex = 1;
            this.checkWarnNoUCs.Text = "Warn On No Unique Constraint";
            this.checkWarnNoUCs.UseVisualStyleBackColor = true;
            this.checkWarnNoUCs.CheckedChanged += new System.EventHandler(this.checkWarnNoUCs_CheckedChanged);
            // 
            // checkUCs
            // 
            this.checkUCs.AutoSize = true;
            this.checkUCs.Checked = true;
            this.checkUCs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkUCs.Location = new System.Drawing.Point(21, 26);
            this.checkUCs.Name = "checkUCs";
            this.checkUCs.Size = new System.Drawing.Size(220, 24);
            this.checkUCs.TabIndex = 0;
            this.checkUCs.Text = "Check Unique Constraints";
            this.checkUCs.UseVisualStyleBackColor = true;
            this.checkUCs.CheckedChanged += new System.EventHandler(this.checkUCs_CheckedChanged);
            // 
            // grpBoxPK
            // 
            this.grpBoxPK.Controls.Add(this.checkWarnNoPKs);
            this.grpBoxPK.Controls.Add(this.checkPKs);
            this.grpBoxPK.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.grpBoxPK.Location = new System.Drawing.Point(12, -2);
            this.grpBoxPK.Name = "grpBoxPK";
            this.grpBoxPK.Size = new System.Drawing.Size(375, 97);
            this.grpBoxPK.TabIndex = 6;
            this.grpBoxPK.TabStop = false;
            this.grpBoxPK.Text = "Primary Keys";
            // 
            // checkWarnNoPKs
            // 
            this.checkWarnNoPKs.AutoSize = true;
            this.checkWarnNoPKs.Location = new System.Drawing.Point(21, 60);
            this.checkWarnNoPKs.Name = "checkWarnNoPKs";
            this.checkWarnNoPKs.Size = new System.Drawing.Size(208, 24);
            this.checkWarnNoPKs.TabIndex = 1;
            this.checkWarnNoPKs.Text = "Warn On No Primary Key";
            this.checkWarnNoPKs.UseVisualStyleBackColor = true;
            this.checkWarnNoPKs.CheckedChanged += new System.EventHandler(this.checkWarnNoPKs_CheckedChanged);
            // 
            // checkPKs
            // 
            this.checkPKs.AutoSize = true;
            this.checkPKs.Checked = true;
            this.checkPKs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPKs.Location = new System.Drawing.Point(21, 26);
            this.checkPKs.Name = "checkPKs";
            this.checkPKs.Size = new System.Drawing.Size(174, 24);
            this.checkPKs.TabIndex = 0;
            this.checkPKs.Text = "Check Primary Keys";
            this.checkPKs.UseVisualStyleBackColor = true;
            this.checkPKs.CheckedChanged += new System.EventHandler(this.checkPKs_CheckedChanged);
            // 
            // panelOptionsBodyDBConst
            // 
            this.panelOptionsBodyDBConst.Controls.Add(this.iconBtnConstraints);
            this.panelOptionsBodyDBConst.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyDBConst.Location = new System.Drawing.Point(0, 54);
            this.panelOptionsBodyDBConst.Name = "panelOptionsBodyDBConst";
            this.panelOptionsBodyDBConst.Size = new System.Drawing.Size(399, 66);
            this.panelOptionsBodyDBConst.TabIndex = 1;
            // 
            // iconBtnConstraints
            // 
            this.iconBtnConstraints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.iconBtnConstraints.FlatAppearance.BorderSize = 0;
            this.iconBtnConstraints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconBtnConstraints.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconBtnConstraints.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.iconBtnConstraints.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
            this.iconBtnConstraints.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconBtnConstraints.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconBtnConstraints.IconSize = 35;
            this.iconBtnConstraints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iconBtnConstraints.Location = new System.Drawing.Point(0, 5);
            this.iconBtnConstraints.Name = "iconBtnConstraints";
            this.iconBtnConstraints.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.iconBtnConstraints.Size = new System.Drawing.Size(399, 52);
            this.iconBtnConstraints.TabIndex = 2;
            this.iconBtnConstraints.Tag = " Database Constraints";
            this.iconBtnConstraints.Text = " Database Constraints";
            this.iconBtnConstraints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.iconBtnConstraints.UseVisualStyleBackColor = false;
            this.iconBtnConstraints.Click += new System.EventHandler(this.iconBtnConstraints_Click);
            // 
            // panelOptionsBodyUpload
            // 
            this.panelOptionsBodyUpload.Controls.Add(this.btnSaveOptions);
            this.panelOptionsBodyUpload.Controls.Add(this.btnLoadOptions);
            this.panelOptionsBodyUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsBodyUpload.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsBodyUpload.Name = "panelOptionsBodyUpload";
            this.panelOptionsBodyUpload.Size = new System.Drawing.Size(399, 54);
            this.panelOptionsBodyUpload.TabIndex = 0;
            // 
            // btnSaveOptions
            // 
            this.btnSaveOptions.FlatAppearance.BorderSize = 0;
            this.btnSaveOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveOptions.IconChar = FontAwesome.Sharp.IconChar.Download;
            this.btnSaveOptions.IconColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveOptions.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSaveOptions.IconSize = 25;
            this.btnSaveOptions.Location = new System.Drawing.Point(244, 8);
            this.btnSaveOptions.Name = "btnSaveOptions";
            this.btnSaveOptions.Size = new System.Drawing.Size(153, 38);
            this.btnSaveOptions.TabIndex = 4;
            this.btnSaveOptions.Text = "Save Options";
            this.btnSaveOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveOptions.UseVisualStyleBackColor = true;
            this.btnSaveOptions.Click += new System.EventHandler(this.btnSaveOptions_Click);
            // 
            // btnLoadOptions
            // 
            this.btnLoadOptions.FlatAppearance.BorderSize = 0;
            this.btnLoadOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadOptions.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoadOptions.IconChar = FontAwesome.Sharp.IconChar.Upload;
            this.btnLoadOptions.IconColor = System.Drawing.Color.WhiteSmoke;
            this.btnLoadOptions.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnLoadOptions.IconSize = 25;
            this.btnLoadOptions.Location = new System.Drawing.Point(96, 8);
            this.btnLoadOptions.Name = "btnLoadOptions";
            this.btnLoadOptions.Size = new System.Drawing.Size(144, 40);
            this.btnLoadOptions.TabIndex = 3;
            this.btnLoadOptions.Text = "Load Options";
            this.btnLoadOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoadOptions.UseVisualStyleBackColor = true;
            this.btnLoadOptions.Click += new System.EventHandler(this.btnLoadOptions_Click);
            // 
            // panelOptionsFooter
            // 
            this.panelOptionsFooter.Controls.Add(this.btnExit);
            this.panelOptionsFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOptionsFooter.Location = new System.Drawing.Point(0, 1023);
            this.panelOptionsFooter.Name = "panelOptionsFooter";
            this.panelOptionsFooter.Size = new System.Drawing.Size(399, 85);
            this.panelOptionsFooter.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.IconChar = FontAwesome.Sharp.IconChar.ArrowRightFromBracket;
            this.btnExit.IconColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnExit.IconSize = 35;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(0, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnExit.Size = new System.Drawing.Size(399, 62);
            this.btnExit.TabIndex = 8;
            this.btnExit.Tag = "Exit";
            this.btnExit.Text = "Exit";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelOptionsHeader
            // 
            this.panelOptionsHeader.Controls.Add(this.iconButtonMenu);
            this.panelOptionsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsHeader.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsHeader.Name = "panelOptionsHeader";
            this.panelOptionsHeader.Size = new System.Drawing.Size(399, 63);
            this.panelOptionsHeader.TabIndex = 0;
            // 
            // iconButtonMenu
            // 
            this.iconButtonMenu.FlatAppearance.BorderSize = 0;
            this.iconButtonMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMenu.IconChar = FontAwesome.Sharp.IconChar.List;
            this.iconButtonMenu.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconButtonMenu.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMenu.IconSize = 35;
            this.iconButtonMenu.Location = new System.Drawing.Point(6, 17);
            this.iconButtonMenu.Name = "iconButtonMenu";
            this.iconButtonMenu.Size = new System.Drawing.Size(48, 29);
            this.iconButtonMenu.TabIndex = 2;
            this.iconButtonMenu.UseVisualStyleBackColor = true;
            this.iconButtonMenu.Click += new System.EventHandler(this.iconButtonMenu_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.panelHeader.Controls.Add(this.labelAppHeader);
            this.panelHeader.Controls.Add(this.iconButtonMinimise);
            this.panelHeader.Controls.Add(this.iconButtonMaximise);
            this.panelHeader.Controls.Add(this.iconButtonClose);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(399, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(713, 63);
            this.panelHeader.TabIndex = 2;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            // 
            // labelAppHeader
            // 
            this.labelAppHeader.AutoSize = true;
            this.labelAppHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAppHeader.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelAppHeader.Location = new System.Drawing.Point(0, 0);
            this.labelAppHeader.Name = "labelAppHeader";
            this.labelAppHeader.Padding = new System.Windows.Forms.Padding(6, 12, 0, 0);
            this.labelAppHeader.Size = new System.Drawing.Size(189, 41);
            this.labelAppHeader.TabIndex = 12;
            this.labelAppHeader.Text = "WeldaVik";
            this.labelAppHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconButtonMinimise
            // 
            this.iconButtonMinimise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonMinimise.FlatAppearance.BorderSize = 0;
            this.iconButtonMinimise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMinimise.IconChar = FontAwesome.Sharp.IconChar.Minus;
            this.iconButtonMinimise.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconButtonMinimise.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMinimise.IconSize = 22;
            this.iconButtonMinimise.Location = new System.Drawing.Point(629, 5);
            this.iconButtonMinimise.Name = "iconButtonMinimise";
            this.iconButtonMinimise.Size = new System.Drawing.Size(16, 29);
            this.iconButtonMinimise.TabIndex = 11;
            this.iconButtonMinimise.UseVisualStyleBackColor = true;
            this.iconButtonMinimise.Click += new System.EventHandler(this.iconButtonMinimise_Click);
            // 
            // iconButtonMaximise
            // 
            this.iconButtonMaximise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonMaximise.FlatAppearance.BorderSize = 0;
            this.iconButtonMaximise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonMaximise.IconChar = FontAwesome.Sharp.IconChar.WindowMaximize;
            this.iconButtonMaximise.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconButtonMaximise.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonMaximise.IconSize = 22;
            this.iconButtonMaximise.Location = new System.Drawing.Point(653, 5);
            this.iconButtonMaximise.Name = "iconButtonMaximise";
            this.iconButtonMaximise.Size = new System.Drawing.Size(24, 29);
            this.iconButtonMaximise.TabIndex = 10;
            this.iconButtonMaximise.UseVisualStyleBackColor = true;
            this.iconButtonMaximise.Click += new System.EventHandler(this.iconButtonMaximise_Click);
            // 
            // iconButtonClose
            // 
            this.iconButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iconButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.iconButtonClose.FlatAppearance.BorderSize = 0;
            this.iconButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iconButtonClose.IconChar = FontAwesome.Sharp.IconChar.Xmark;
            this.iconButtonClose.IconColor = System.Drawing.Color.WhiteSmoke;
            this.iconButtonClose.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.iconButtonClose.IconSize = 22;
            this.iconButtonClose.Location = new System.Drawing.Point(685, 5);
            this.iconButtonClose.Name = "iconButtonClose";
            this.iconButtonClose.Size = new System.Drawing.Size(21, 29);
            this.iconButtonClose.TabIndex = 9;
            this.iconButtonClose.UseVisualStyleBackColor = false;
            this.iconButtonClose.Click += new System.EventHandler(this.iconButtonClose_Click);
            // 
            // panelFooter
            // 
            this.panelFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelFooter.Controls.Add(this.btnValidate);
            this.panelFooter.Controls.Add(this.btnSave);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(399, 1023);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(713, 85);
            this.panelFooter.TabIndex = 3;
            // 
            // btnValidate
            // 
            this.btnValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnValidate.FlatAppearance.BorderSize = 0;
            this.btnValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnValidate.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnValidate.IconColor = System.Drawing.Color.WhiteSmoke;
            this.btnValidate.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnValidate.IconSize = 35;
            this.btnValidate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidate.Location = new System.Drawing.Point(463, 14);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnValidate.Size = new System.Drawing.Size(92, 52);
            this.btnValidate.TabIndex = 4;
            this.btnValidate.Tag = "Validate";
            this.btnValidate.Text = "Validate";
            this.btnValidate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidate.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.IconChar = FontAwesome.Sharp.IconChar.None;
            this.btnSave.IconColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.btnSave.IconSize = 35;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(562, 14);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnSave.Size = new System.Drawing.Size(138, 52);
            this.btnSave.TabIndex = 3;
            this.btnSave.Tag = "Validate";
            this.btnSave.Text = "Save Report";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelDb
            // 
            this.panelDb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelDb.Controls.Add(this.dataGridView);
            this.panelDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDb.Location = new System.Drawing.Point(399, 63);
            this.panelDb.Name = "panelDb";
            this.panelDb.Size = new System.Drawing.Size(713, 960);
            this.panelDb.TabIndex = 4;
            // 
            // dataGridView
            // 
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 51;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.Size = new System.Drawing.Size(713, 960);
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
            this.saveReportFileDialog.DefaultExt = "txt";
            this.saveReportFileDialog.Filter = "Tab-Delimited Text (*.txt)|*.txt";
            this.saveReportFileDialog.RestoreDirectory = true;
            // 
            // WeldaVikMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 1108);
            this.Controls.Add(this.panelDb);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelOptions);
            this.Name = "WeldaVikMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WeldaVikMainForm";
            this.Load += new System.EventHandler(this.WeldaVikMain_Load);
            this.Resize += new System.EventHandler(this.WeldaVikMain_Resize);
            this.panelOptions.ResumeLayout(false);
            this.panelOptionsBody.ResumeLayout(false);
            this.panelOptionsBodyLogOptions.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelOptionsBodyLog.ResumeLayout(false);
            this.panelOptionsBodyConnOpt.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelOptionsBodyConn.ResumeLayout(false);
            this.panelOptionsBodyDBConstOpt.ResumeLayout(false);
            this.grpBoxFK.ResumeLayout(false);
            this.grpBoxFK.PerformLayout();
            this.grpBoxUC.ResumeLayout(false);
            this.grpBoxUC.PerformLayout();
            this.grpBoxPK.ResumeLayout(false);
            this.grpBoxPK.PerformLayout();
            this.panelOptionsBodyDBConst.ResumeLayout(false);
            this.panelOptionsBodyUpload.ResumeLayout(false);
            this.panelOptionsFooter.ResumeLayout(false);
            this.panelOptionsHeader.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelFooter.ResumeLayout(false);
            this.panelDb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposed in Dispose when it is not null. InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panelDb;
        private System.Windows.Forms.Panel panelOptionsFooter;
        private System.Windows.Forms.Panel panelOptionsHeader;
        private System.Windows.Forms.Panel panelOptionsBody;
        private FontAwesome.Sharp.IconButton iconButtonMenu;
        private System.Windows.Forms.Panel panelOptionsBodyUpload;
        private System.Windows.Forms.Panel panelOptionsBodyDBConst;
        private System.Windows.Forms.Panel panelOptionsBodyDBConstOpt;
        private System.Windows.Forms.Panel panelOptionsBodyConn;
        private System.Windows.Forms.Panel panelOptionsBodyConnOpt;
        private System.Windows.Forms.Panel panelOptionsBodyLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private FontAwesome.Sharp.IconButton buttonSelectLogDir;
        /// <summary>
        /// A DropDownList with six level names. Load selects index 0, and SetScreenOptions and
        /// GetScreenOptions read and write its text.
        /// </summary>
        private System.Windows.Forms.ComboBox cboLoggingLevel;
        /// <summary>
        /// Starts with a template name whose text PreValidate passes through
        /// PopulateFilenameTemplate before handing it to Log.
        /// </summary>
        private System.Windows.Forms.TextBox textLogFileName;
        private System.Windows.Forms.TextBox textLogDir;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Label lblLevel;
        private FontAwesome.Sharp.IconButton btnExit;
        private System.Windows.Forms.Panel panelOptionsBodyLogOptions;
        private FontAwesome.Sharp.IconButton iconBtnLogging;
        private System.Windows.Forms.GroupBox groupBox2;
        private FontAwesome.Sharp.IconButton btnSelectConn;
        private System.Windows.Forms.TextBox textConnFileName;
        private System.Windows.Forms.Label label1;
        private FontAwesome.Sharp.IconButton iconBtnConnection;
        private System.Windows.Forms.GroupBox grpBoxFK;
        private System.Windows.Forms.CheckBox checkWarnNullableFKs;
        private System.Windows.Forms.CheckBox checkIgnoreNullFKs;
        private System.Windows.Forms.CheckBox checkFKs;
        private System.Windows.Forms.GroupBox grpBoxUC;
        private System.Windows.Forms.CheckBox checkWarnNullableUCs;
        private System.Windows.Forms.CheckBox checkWarnNoUCs;
        private System.Windows.Forms.CheckBox checkUCs;
        private System.Windows.Forms.GroupBox grpBoxPK;
        private System.Windows.Forms.CheckBox checkWarnNoPKs;
        private System.Windows.Forms.CheckBox checkPKs;
        private FontAwesome.Sharp.IconButton iconBtnConstraints;
        private FontAwesome.Sharp.IconButton btnSaveOptions;
        private FontAwesome.Sharp.IconButton btnLoadOptions;
        private FontAwesome.Sharp.IconButton iconButtonMinimise;
        private FontAwesome.Sharp.IconButton iconButtonMaximise;
        private FontAwesome.Sharp.IconButton iconButtonClose;
        private System.Windows.Forms.Label labelAppHeader;
        private System.Windows.Forms.OpenFileDialog openConnectionFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogLogDir;
        private System.Windows.Forms.OpenFileDialog openOptionsFileDialog;
        private System.Windows.Forms.SaveFileDialog saveOptionsFileDialog;
        /// <summary>
        /// Its Click handler is attached in WeldaVikMain_Load, not in InitializeComponent.
        /// </summary>
        private FontAwesome.Sharp.IconButton btnValidate;
        /// <summary>
        /// btnValidate_Click disables it while a run is in progress and enables it again after a
        /// successful run.
        /// </summary>
        private FontAwesome.Sharp.IconButton btnSave;
        /// <summary>
        /// Shows database.Exceptions after each successful run. Its fonts are set in
        /// WeldaVikMain_Load.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.SaveFileDialog saveReportFileDialog;
    }
}
