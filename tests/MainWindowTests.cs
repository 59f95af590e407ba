/*
 * Exercises the main window in process through a WindowDriver. Controls are fetched by name, event
 * handlers are invoked by name, and the actions passed to Click answer the dialogs and message
 * boxes that the click opens. The constructor writes two encrypted connection profiles with the
 * app's aesKey and aesIV settings: one for the shared test database and one naming a database that
 * does not exist. It then creates a new driver, which Dispose disposes, and xUnit builds a fresh
 * instance for each test. Validate selects a profile and logging options, starts a validation and
 * reads the findings from the grid's data source. Tests that rename tables or add profiles put
 * them back, since later tests in the collection share both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FontAwesome.Sharp;
using ValbeVan.FileUploader;
using ValbeVan.Models;
using Xunit;

namespace ValbeVan.Tests
{
    [Collection("database")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Profiles are found here as &lt;name&gt;.con files; tests check that these files appear
        /// and disappear as profiles are added, renamed and removed.
        /// </summary>
        private static readonly string ProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\";

        private readonly TestDatabase db;
        private readonly WindowDriver driver;

        public MainWindowTests(TestDatabase db)
        {
            this.db = db;
            // A profile for the test database, kept as the window keeps them.
            FileUpload.EncryptFileObject("testdb", ConfigurationManager.AppSettings["aesKey"], ConfigurationManager.AppSettings["aesIV"],
                new ConnectionModel() { Host = TestDatabase.Host + ":" + TestDatabase.Port, User = TestDatabase.User, Password = TestDatabase.Password, DB = TestDatabase.Name });
            // The second profile uses the same server but names a database that is not there, so a
            // validation that succeeds while it is selected must have connected some other way.
            FileUpload.EncryptFileObject("elsewhere", ConfigurationManager.AppSettings["aesKey"], ConfigurationManager.AppSettings["aesIV"],
                new ConnectionModel() { Host = TestDatabase.Host + ":" + TestDatabase.Port, User = TestDatabase.User, Password = TestDatabase.Password, DB = "no_such_database" });
            // Each test gets a fresh window, so control state set by one test does not carry into
            // the next.
            driver = new WindowDriver();
        }

        public void Dispose()
        {
            driver.Dispose();
        }

        private ComboBox Combo(string name) => driver.Get<ComboBox>(name);
        private CheckBox Check(string name) => driver.Get<CheckBox>(name);

        private ValidationException[] Findings()
        {
            // Findings are read from the list the grid is bound to, not from its rows, so the
            // grid's columns and sorting do not matter.
            return ((ValidationExceptionList)driver.Get<DataGridView>("dataGridView").DataSource).ToArray();
        }

        /// <summary>
        /// Chooses a profile of the test database and logging, and validates it with the default checks.
        /// </summary>
        private ValidationException[] Validate(string profile = "testdb")
        {
            Combo("ConFileDropDown").SelectedItem = profile;
            Combo("cboLoggingLevel").SelectedItem = "Info";
            // The log folder must exist; with one that does not, the run stops with a message
            // instead, as ALogFolderThatCannotBeWrittenStopsTheRunWithItsMessage shows.
            driver.Get<TextBox>("textLogDir").Text = db.Folder;
            driver.Get<TextBox>("textLogFileName").Text = "gui.log";
            driver.Click("btnValidate_Click");
            // Binding the schema filter then reloads and revalidates the whole database in the
            // background; the grid is read once that has settled.
            WindowDriver.PumpFor(3);
            // With the default checks the test database gives three findings: the duplicate id,
            // the duplicate email and the orders row for the missing customer 99.
            return Findings();
        }

        [Fact]
        public void ExpiryCheckWarnsAtStartAndTheWindowListsProfilesAndVersion()
        {
            // Holds the caption of the first modal box seen; the null check in the handler keeps
            // later boxes from replacing it.
            string warning = null;
            // The profile written by the constructor must be listed, and the version label must
            // carry v1.0.0.
            Assert.Contains("testdb", Combo("ConFileDropDown").Items.Cast<string>());
            Assert.Equal("v1.0.0", driver.Get<Label>("labelVersion1").Text);

            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks through the message loop, which the modal box runs
                // while it waits, so this handler can find the box opened during Show and answer
                // it.
                answer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (box != null && warning == null)
                    {
                        warning = box.Text;
                        WindowDriver.Press("OK")(box);
                    }
                };
                answer.Start();
                // Opening the page to renew throws under Mono, where no browser is registered.
                Record.Exception(() => driver.Window.Show());
            }

            // The expiry warning box is captioned Expired.
            Assert.Equal("Expired", warning);
        }

        [Fact]
        public void ProfilesAreAddedEditedAndRemoved()
        {
            // The add dialog is filled through its Name, Host and Database fields and confirmed
            // with OK; the new profile then becomes the selection.
            driver.Click("FileAdd_Click", dialog =>
            {
                WindowDriver.Field(dialog, "Name").Text = "added";
                WindowDriver.Field(dialog, "Host").Text = "db.local";
                WindowDriver.Field(dialog, "Database").Text = "first";
                WindowDriver.Press("OK")(dialog);
            });
            Assert.Equal("added", Combo("ConFileDropDown").Text);
            // The saved profile decrypts to JSON that holds the database under the key DB.
            Assert.Contains("\"DB\":\"first\"", FileUpload.DecryptFile("added", ConfigurationManager.AppSettings["aesKey"], ConfigurationManager.AppSettings["aesIV"]));

            string shownHost = null;
            // The edit dialog opens filled from the selected profile, which shownHost captures;
            // renaming replaces the old profile file rather than keeping both.
            driver.Click("EditFile_Click", dialog =>
            {
                shownHost = WindowDriver.Field(dialog, "Host").Text;
                WindowDriver.Field(dialog, "Name").Text = "edited";
                WindowDriver.Field(dialog, "Database").Text = "second";
                WindowDriver.Press("OK")(dialog);
            });
            Assert.Equal("db.local", shownHost);
            Assert.Equal("edited", Combo("ConFileDropDown").Text);
            Assert.DoesNotContain("added", Combo("ConFileDropDown").Items.Cast<string>());
            Assert.False(File.Exists(ProfileFolder + "added.con"));
            Assert.Contains("\"DB\":\"second\"", FileUpload.DecryptFile("edited", ConfigurationManager.AppSettings["aesKey"], ConfigurationManager.AppSettings["aesIV"]));

            // Removing asks for confirmation; after Yes the file is gone and the list falls back
            // to its placeholder.
            driver.Click("RemoveFile_Click", WindowDriver.Press("Yes"));
            Assert.False(File.Exists(ProfileFolder + "edited.con"));
            Assert.Equal("-- Select --", Combo("ConFileDropDown").Text);
            Assert.DoesNotContain("edited", Combo("ConFileDropDown").Items.Cast<string>());
        }

        [Fact]
        public void AddingWithNoNameSavesNothing()
        {
            // Counting the profile files before the click lets the count afterwards show that an
            // add dialog confirmed with no name writes no file.
            int profiles = Directory.GetFiles(ProfileFolder).Length;

            driver.Click("FileAdd_Click", WindowDriver.Press("OK"));

            Assert.Equal("-- Select --", Combo("ConFileDropDown").Text);
            Assert.Equal(profiles, Directory.GetFiles(ProfileFolder).Length);
        }

        [Fact]
        public void ImportingAPlainConnectionFileMakesAProfileThatValidates()
        {
            // FileName is set beforehand so that answering the file dialog with Open picks the
            // fixture's plain connection file.
            driver.Get<OpenFileDialog>("openConnectionFileDialog").FileName = db.ConnFile;
            string shownName = null;
            string shownDatabase = null;

            // A profile has no port of its own: the host carries it.
            driver.Click("btnSelectConn_Click", WindowDriver.Press("Open"), dialog =>
            {
                shownName = WindowDriver.Field(dialog, "Name").Text;
                shownDatabase = WindowDriver.Field(dialog, "Database").Text;
                WindowDriver.Field(dialog, "Name").Text = "imported";
                WindowDriver.Field(dialog, "Host").Text = TestDatabase.Host + ":" + TestDatabase.Port;
                WindowDriver.Press("OK")(dialog);
            });

            // The edit form comes prefilled from the imported file: conn.json shows as the name
            // conn, and its DB value shows as the database.
            Assert.Equal("conn", shownName);
            Assert.Equal(TestDatabase.Name, shownDatabase);
            Assert.Equal("imported", Combo("ConFileDropDown").Text);
            // The imported profile reaches the same database, so it gives the same three findings
            // as testdb.
            Assert.Equal(3, Validate("imported").Length);
            // Otherwise the profile would stay in the shared folder and appear in later windows.
            File.Delete(ProfileFolder + "imported.con");
        }

        [Fact]
        public void AnImportedFileStillInTheBoxIsTheOneValidated()
        {
            // As an import leaves it when its connection form cannot open; the selected profile
            // names a database that is not there.
            driver.Get<TextBox>("textConnFileName").Text = db.ConnFile;
            List<string> shown = RecordMessages();

            // elsewhere names a database that is not there, so three findings and no message box
            // show that the file in textConnFileName was the one used.
            Assert.Equal(3, Validate("elsewhere").Length);
            Assert.Empty(shown);
        }

        /// <summary>
        /// Keeps the text of every message box that opens, and answers it OK.
        /// </summary>
        private List<string> RecordMessages()
        {
            List<string> shown = new List<string>();
            // The list fills as boxes open, so callers read it after the action that should raise
            // them.
            driver.Otherwise = box => { shown.Add(WindowDriver.Message(box)); WindowDriver.Press("OK")(box); };
            return shown;
        }

        [Fact]
        public void ALogFolderThatCannotBeWrittenStopsTheRunWithItsMessage()
        {
            // Recording starts before the click, so the error box is both kept and answered.
            List<string> shown = RecordMessages();
            Combo("ConFileDropDown").SelectedItem = "testdb";
            Combo("cboLoggingLevel").SelectedItem = "Info";
            // missing is never created under the fixture folder, so the log cannot be opened
            // there.
            driver.Get<TextBox>("textLogDir").Text = Path.Combine(db.Folder, "missing");
            driver.Get<TextBox>("textLogFileName").Text = "gui.log";

            driver.Click("btnValidate_Click");

            // Exactly one box, with this text, must open.
            Assert.Equal(new[] { "Could not begin logging. Make sure logging options are selected." }, shown);
        }

        [Fact]
        public void ValidationShowsProgressAndFillsTheGrid()
        {
            // Wait forms from earlier windows may still be in OpenForms; removing them from the
            // list later leaves only the one this validation opened, and Single fails if there are
            // none or several.
            WeldaVik.frmWait[] earlier = Application.OpenForms.OfType<WeldaVik.frmWait>().ToArray();
            ValidationException[] findings = Validate();

            Assert.Equal(new[] { "E-0001", "E-0002", "E-0003" }, findings.Select(f => f.ExceptionCode).OrderBy(c => c));
            // Ignore nulls in FKs is checked by default, so only the row with no parent is reported.
            Assert.Contains("('99')", findings.Single(f => f.ExceptionCode == "E-0003").ExceptionDescription);
            WeldaVik.frmWait wait = Application.OpenForms.OfType<WeldaVik.frmWait>().Except(earlier).Single();
            // The wait form shows the progress the database reports from its pool thread.
            Assert.Matches("^(Performing data validation|Data quality validation on table [0-9] / 4)\\.\\.\\.$", wait.Controls[0].Text);
            // The save button is enabled once findings are shown.
            Assert.True(driver.Get<Button>("btnSave").Enabled);
        }

        [Fact]
        public void SchemaAndTableFiltersNarrowTheFindings()
        {
            Validate();
            // A second validation lists each schema once.
            Validate();
            // -- All -- heads the list, followed by the two schemas that hold tables.
            Assert.Equal(new[] { "-- All --", "public", "sales" }, Combo("cbSchemas").Items.Cast<string>());

            Combo("cbSchemas").SelectedItem = "sales";
            // Picking a schema fills the table list in the background, so the test waits for
            // orders to appear and then lets the reload settle before picking it.
            WindowDriver.PumpUntil(() => Combo("cbTables").Items.Contains("orders"));
            WindowDriver.PumpFor(2);
            Combo("cbTables").SelectedItem = "orders";
            WindowDriver.PumpFor(2);

            // Of the three findings, only the foreign-key finding belongs to sales.orders.
            Assert.Equal("E-0003", Findings().Single().ExceptionCode);
            Assert.DoesNotContain(Application.OpenForms.OfType<WeldaVik.frmWait>(), wait => wait.Visible);
        }

        [Fact]
        public void AFilteredReloadThatFailsClosesTheWaitFormAndSaysWhy()
        {
            // Recording starts after the first validation, so only the message from the failed
            // reload is kept.
            Validate();
            List<string> shown = RecordMessages();
            Combo("cbSchemas").SelectedItem = "sales";
            WindowDriver.PumpUntil(() => Combo("cbTables").Items.Contains("orders"));
            WindowDriver.PumpFor(2);

            // The table goes while the filter still lists it.
            TestDatabase.Execute(TestDatabase.Name, "ALTER TABLE sales.orders RENAME TO orders_gone;");
            try
            {
                // Selecting the renamed table starts a reload that fails in the database; the test
                // waits for the message box, then waits a little longer for the wait form to
                // close.
                Combo("cbTables").SelectedItem = "orders";
                WindowDriver.PumpUntil(() => shown.Count > 0);
                WindowDriver.PumpFor(1);
            }
            finally
            {
                // The table is renamed back even when the test fails, because later tests share
                // this database and expect sales.orders.
                TestDatabase.Execute(TestDatabase.Name, "ALTER TABLE sales.orders_gone RENAME TO orders;");
            }

            // The message carries PostgreSQL's own error text for the missing relation.
            Assert.Contains("does not exist", shown.Single());
            Assert.DoesNotContain(Application.OpenForms.OfType<WeldaVik.frmWait>(), wait => wait.Visible);
        }

        [Fact]
        public void ReportIsSaved()
        {
            Validate();
            string report = Path.Combine(db.Folder, "gui-report.json");
            driver.Get<SaveFileDialog>("saveReportFileDialog").FileName = report;

            // The save dialog is answered with Save, and the box that follows with OK.
            driver.Click("btnSave_Click", WindowDriver.Press("Save"), WindowDriver.Press("OK"));

            // The report is written as indented JSON, with a space after each colon.
            Assert.Contains("\"code\": \"E-0001\"", File.ReadAllText(report));
        }

        [Fact]
        public void OptionsAreSavedAndLoadedBackOntoTheScreen()
        {
            string optionsFile = Path.Combine(db.Folder, "screen.opt");
            Combo("ConFileDropDown").SelectedItem = "testdb";
            Combo("cboLoggingLevel").SelectedItem = "Debug";
            Check("checkWarnNoUCs").Checked = true;
            Check("checkFKs").Checked = false;
            driver.Get<TextBox>("textLogDir").Text = db.Folder;
            driver.Get<TextBox>("textLogFileName").Text = "saved.log";
            driver.Get<SaveFileDialog>("saveOptionsFileDialog").FileName = optionsFile;
            driver.Click("btnSaveOptions_Click", WindowDriver.Press("Save"));

            // A second, separate window loads the file, so what it shows can come only from the
            // file, not from state left in the first window.
            using (WindowDriver other = new WindowDriver())
            {
                other.Get<OpenFileDialog>("openOptionsFileDialog").FileName = optionsFile;
                other.Click("btnLoadOptions_Click", WindowDriver.Press("Open"));

                Assert.Equal("testdb", other.Get<ComboBox>("ConFileDropDown").Text);
                Assert.Equal("Debug", other.Get<ComboBox>("cboLoggingLevel").SelectedItem);
                Assert.True(other.Get<CheckBox>("checkWarnNoUCs").Checked);
                Assert.False(other.Get<CheckBox>("checkFKs").Checked);
                // checkIgnoreNullFKs starts checked, as Validate relies on; unchecking checkFKs
                // cleared it, and the saved file keeps that.
                Assert.False(other.Get<CheckBox>("checkIgnoreNullFKs").Checked);
                Assert.Equal(db.Folder, other.Get<TextBox>("textLogDir").Text);
                Assert.Equal("saved.log", other.Get<TextBox>("textLogFileName").Text);
            }
        }

        [Fact]
        public void CheckBoxesThatImplyEachOtherFollowEachOther()
        {
            // Warning on missing primary keys needs the primary-key check: turning the warning on
            // turns the check on, and turning the check off clears the warning.
            Check("checkPKs").Checked = false;
            Check("checkWarnNoPKs").Checked = true;
            Assert.True(Check("checkPKs").Checked);
            Check("checkPKs").Checked = false;
            Assert.False(Check("checkWarnNoPKs").Checked);

            // Unchecking the unique-constraint check clears both unique warnings, and turning one
            // of them back on turns the check on again.
            Check("checkWarnNoUCs").Checked = true;
            Check("checkWarnNullableUCs").Checked = true;
            Check("checkUCs").Checked = false;
            Assert.False(Check("checkWarnNoUCs").Checked);
            Assert.False(Check("checkWarnNullableUCs").Checked);
            Check("checkWarnNullableUCs").Checked = true;
            Assert.True(Check("checkUCs").Checked);

            // The foreign-key check works the same way with its ignore-nulls option and its
            // nullable warning.
            Check("checkWarnNullableFKs").Checked = true;
            Check("checkFKs").Checked = false;
            Assert.False(Check("checkIgnoreNullFKs").Checked);
            Assert.False(Check("checkWarnNullableFKs").Checked);
            Check("checkIgnoreNullFKs").Checked = true;
            Assert.True(Check("checkFKs").Checked);
        }

        [Fact]
        public void MenuCollapsesAndSectionsOpenOneAtATime()
        {
            IconButton constraints = driver.Get<IconButton>("iconBtnConstraints");

            // Captions are kept in each button's Tag: iconButtonMenu_Click expands the menu,
            // restoring the caption and showing the options panel, and iconButtonMenu1_Click
            // collapses it, emptying the caption.
            driver.Click("iconButtonMenu_Click");
            Assert.Equal(constraints.Tag.ToString(), constraints.Text);
            Assert.True(WindowDriver.IsSetVisible(driver.Get<Panel>("panelOptions")));
            driver.Click("iconButtonMenu1_Click");
            Assert.Equal("", constraints.Text);
            Assert.False(WindowDriver.IsSetVisible(driver.Get<Panel>("panelOptions")));

            // Opening a section first expands a collapsed menu.
            driver.Click("iconBtnConstraints_Click");
            Assert.Equal(constraints.Tag.ToString(), constraints.Text);
            Assert.True(WindowDriver.IsSetVisible(driver.Get<Panel>("panelOptionsBodyDBConstOpt")));
            // Opening another section closes the one that was open, and the connection section
            // stays shut.
            driver.Click("iconBtnLogging_Click");
            Assert.True(WindowDriver.IsSetVisible(driver.Get<Panel>("panelOptionsBodyLogOptions")));
            Assert.False(WindowDriver.IsSetVisible(driver.Get<Panel>("panelOptionsBodyDBConstOpt")));
            Assert.False(WindowDriver.IsSetVisible(driver.Get<Panel>("panelOptionsBodyConnOpt")));
        }

        [Fact]
        public void MaximiseTogglesAndMinimiseMinimises()
        {
            // Each click on maximise toggles between Maximized and Normal.
            driver.Click("iconButtonMaximise_Click");
            Assert.Equal(FormWindowState.Maximized, driver.Window.WindowState);
            driver.Click("iconButtonMaximise_Click");
            Assert.Equal(FormWindowState.Normal, driver.Window.WindowState);
            driver.Click("iconButtonMinimise_Click");
            Assert.Equal(FormWindowState.Minimized, driver.Window.WindowState);

            // Answering no to the close question keeps the window.
            driver.Click("iconButtonClose_Click", WindowDriver.Press("No"));
            // Answering No keeps the window open and not disposed.
            Assert.False(driver.Window.IsDisposed);
        }
    }
}
