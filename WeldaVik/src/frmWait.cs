using System.Drawing;
using System.Windows.Forms;
using ValbeVan;

namespace WeldaVik
{
    /// <summary>
    /// Wait form shown while a validation runs: a moving bar and the progress text the database
    /// reports.
    /// </summary>
    public class frmWait : Form, IWaiter
    {
        private readonly Label labelProgress = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();

        public frmWait()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ControlBox = false;
            Text = "Please wait...";
            ClientSize = new Size(360, 80);
            labelProgress.SetBounds(12, 12, 336, 24);
            progressBar.SetBounds(12, 44, 336, 20);
            Controls.Add(labelProgress);
            Controls.Add(progressBar);
        }

        public void Start()
        {
            Show();
        }

        public void Stop()
        {
            Hide();
        }

        /// <summary>
        /// Moves the bar on one step, starting again when it is full.
        /// </summary>
        public void UpdateImage()
        {
            progressBar.Value = (progressBar.Value + 10) % (progressBar.Maximum + 10);
        }

        /// <summary>
        /// Called from a pool thread by Database, so the text is set on the form's thread.
        /// </summary>
        public void SetProgress(string progress)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { labelProgress.Text = progress; });
            }
            else
            {
                labelProgress.Text = progress;
            }
        }
    }
}
