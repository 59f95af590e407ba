using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValbeVan.Tests
{
    /// <summary>
    /// Works the main window as a user does, behind its expiry check: its handlers are called
    /// without raising Load, and the modal dialogs they open are answered, one step each, in order.
    /// </summary>
    internal sealed class WindowDriver : IDisposable
    {
        private readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly SynchronizationContext previousContext = SynchronizationContext.Current;

        public WeldaVik.WeldaVik_GUI Window { get; }

        /// <summary>
        /// Answers each dialog that opens when no step is left for it.
        /// </summary>
        public Action<Form> Otherwise { get; set; }

        public WindowDriver()
        {
            // The window's awaits come back to its own thread, as they do under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Window = new WeldaVik.WeldaVik_GUI();
            IntPtr handle = Window.Handle;
            timer.Tick += (s, e) => AnswerDialog();
            timer.Start();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(WeldaVik.WeldaVik_GUI).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
        }

        /// <summary>
        /// Calls a handler with the dialog steps it needs, and pumps messages until its work is done.
        /// </summary>
        public void Click(string handler, params Action<Form>[] dialogSteps)
        {
            foreach (Action<Form> step in dialogSteps)
            {
                steps.Enqueue(step);
            }
            object result = typeof(WeldaVik.WeldaVik_GUI).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new object[] { null, EventArgs.Empty });
            if (result is Task task)
            {
                PumpUntil(() => task.IsCompleted);
                task.GetAwaiter().GetResult();
            }
            PumpUntil(() => steps.Count == 0);
        }

        public static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The window did not finish in time.");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void PumpFor(int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            PumpUntil(() => DateTime.Now > end);
        }

        private void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog != null && (steps.Count > 0 || Otherwise != null))
            {
                answered.Add(dialog);
                (steps.Count > 0 ? steps.Dequeue() : Otherwise)(dialog);
            }
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                {
                    yield return child;
                }
            }
        }

        public static Action<Form> Press(string caption)
        {
            return dialog => AllControls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == caption).PerformClick();
        }

        /// <summary>
        /// The text of a message box, which Mono keeps in a field of its own.
        /// </summary>
        public static string Message(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>
        /// The text box that follows the label with the given caption.
        /// </summary>
        public static TextBox Field(Form dialog, string caption)
        {
            List<Control> controls = dialog.Controls.Cast<Control>().ToList();
            return (TextBox)controls[controls.FindIndex(c => c is Label && c.Text == caption) + 1];
        }

        /// <summary>
        /// Whether the control itself is set visible; Visible reads false on a window not shown.
        /// </summary>
        public static bool IsSetVisible(Control control)
        {
            return (bool)typeof(Control).GetProperty("VisibleInternal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        public void Dispose()
        {
            timer.Dispose();
            Window.Dispose();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }
    }
}
