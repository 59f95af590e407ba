/*
 * Dialog that edits one connection profile. The constructors lay out nine labelled text boxes and
 * fill them from a ConnectionModel. OK builds a fresh model from the boxes and passes it to
 * FileUpload.EncryptFileObject under the trimmed name. The caller then reads FileName and
 * FileContent. When a kept profile is renamed, the old .con file is deleted only after the new
 * save succeeds, so a failed save leaves the old one in place.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using ValbeVan.FileUploader;
using ValbeVan.Models;

namespace WeldaVik
{
    /// <summary>
    /// Edits one connection profile. OK saves it, encrypted, as a .con file in the user's
    /// application-data WeldaVik folder; OK with no name saves nothing.
    /// </summary>
    public class ConnectionForm : Form
    {
        /// <summary>
        /// A missing app setting gives null, and the value is passed to EncryptFileObject as it is.
        /// </summary>
        private readonly string aesKey = ConfigurationManager.AppSettings["aesKey"];
        private readonly string aesIV = ConfigurationManager.AppSettings["aesIV"];

        /// <summary>
        /// The name the profile was kept under, when an existing profile is edited.
        /// </summary>
        private readonly string keptFileName = string.Empty;

        private readonly TextBox textName = new TextBox();
        private readonly TextBox textUser = new TextBox();
        private readonly TextBox textHost = new TextBox();
        private readonly TextBox textAccount = new TextBox();
        private readonly TextBox textWarehouse = new TextBox();
        private readonly TextBox textDB = new TextBox();
        private readonly TextBox textSchema = new TextBox();
        private readonly TextBox textPassword = new TextBox() { UseSystemPasswordChar = true };
        private readonly TextBox textAuthenticator = new TextBox();

        /// <summary>
        /// FileName holds the trimmed name after any OK click, even when the save then fails;
        /// FileContent changes only after a successful save.
        /// </summary>
        public string FileName { get; private set; } = string.Empty;
        public string FileContent { get; private set; } = string.Empty;

        /// <summary>
        /// The name box and keptFileName stay empty here, so OK on this form alone saves a new
        /// profile and deletes nothing.
        /// </summary>
        public ConnectionForm(ConnectionModel connectionModel)
        {
            Text = "Connection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // Nine rows 34 pixels apart put the last box at y 284 (12 + 8 × 34), leaving room for
            // the buttons at y 330.
            ClientSize = new Size(400, 370);

            AddField("Name", textName, 0);
            AddField("User", textUser, 1);
            AddField("Host", textHost, 2);
            AddField("Account", textAccount, 3);
            AddField("Warehouse", textWarehouse, 4);
            AddField("Database", textDB, 5);
            AddField("Schema", textSchema, 6);
            AddField("Password", textPassword, 7);
            AddField("Authenticator", textAuthenticator, 8);

            Button btnOK = new Button() { Text = "OK", Bounds = new Rectangle(216, 330, 80, 28) };
            // Its DialogResult closes the dialog without any handler, so Cancel saves nothing.
            Button btnCancel = new Button() { Text = "Cancel", Bounds = new Rectangle(306, 330, 80, 28), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            textUser.Text = connectionModel.User;
            textHost.Text = connectionModel.Host;
            textAccount.Text = connectionModel.Account;
            textWarehouse.Text = connectionModel.Warehouse;
            textDB.Text = connectionModel.DB;
            textSchema.Text = connectionModel.Schema;
            textPassword.Text = connectionModel.Password;
            textAuthenticator.Text = connectionModel.Authenticator;
        }

        /// <summary>
        /// Opens a kept profile (isImported false) or one read from an imported file (true) under
        /// the given name.
        /// </summary>
        public ConnectionForm(ConnectionModel connectionModel, string fileName, bool isImported) : this(connectionModel)
        {
            textName.Text = fileName;
            if (!isImported)
            {
                // An imported profile keeps no old name, so saving it never deletes a file.
                keptFileName = fileName;
            }
        }

        /// <summary>
        /// Row n puts the label at y 15 + 34n and the box at y 12 + 34n; row 2 gives 83 and 80.
        /// </summary>
        private void AddField(string caption, TextBox textBox, int row)
        {
            Controls.Add(new Label() { Text = caption, Bounds = new Rectangle(12, 15 + row * 34, 100, 24) });
            textBox.Bounds = new Rectangle(116, 12 + row * 34, 270, 24);
            Controls.Add(textBox);
        }

        /// <summary>
        /// A profile saved under a new name replaces the file it was kept under.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            FileName = textName.Text.Trim();
            if (!string.IsNullOrEmpty(FileName))
            {
                ConnectionModel connectionModel = new ConnectionModel()
                {
                    User = textUser.Text,
                    Host = textHost.Text,
                    Account = textAccount.Text,
                    Warehouse = textWarehouse.Text,
                    DB = textDB.Text,
                    Schema = textSchema.Text,
                    Password = textPassword.Text,
                    Authenticator = textAuthenticator.Text
                };

                // A negative result means the save failed; the dialog stays open and the old file
                // is left alone.
                if (FileUpload.EncryptFileObject(FileName, aesKey, aesIV, connectionModel) < 0)
                {
                    MessageBox.Show(this, "Could not save the connection.", "Error occurred.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The plain Json.NET form of the model, built apart from what EncryptFileObject
                // wrote.
                FileContent = JsonConvert.SerializeObject(connectionModel);

                // The old path is the application-data folder, WeldaVik and the kept name plus
                // .con; File.Delete does nothing when that file is already gone.
                if (!string.IsNullOrEmpty(keptFileName) && keptFileName != FileName)
                {
                    File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WeldaVik\\" + keptFileName + ".con");
                }
            }
            // Also reached with an empty name, so OK then accepts the dialog with nothing saved
            // and FileName empty.
            DialogResult = DialogResult.OK;
        }
    }
}
