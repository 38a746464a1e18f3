using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CB_BarCodeGenerator;
using GALRANIA.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CB_BarCodeGenerator.Tests
{
    /// <summary>
    /// Runs test code on one UI thread and answers the modal dialogs that it opens, in order.
    /// </summary>
    internal static class Ui
    {
        internal static readonly List<string> Messages = new List<string>();
        private static readonly Queue<Action<Form>> s_Answers = new Queue<Action<Form>>();
        private static readonly List<Form> s_Started = new List<Form>();
        private static readonly HashSet<Form> s_Pending = new HashSet<Form>();
        private static readonly BlockingCollection<Action> s_Work = new BlockingCollection<Action>();
        private static Exception s_AnswerError;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) => AnswerDialog();
                timer.Start();
                foreach (Action action in s_Work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        internal static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                s_Work.Add(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { error = s_AnswerError ?? error; s_AnswerError = null; s_Answers.Clear(); DisposeStarted(); done.Set(); }
                });
                done.WaitOne();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Starts the program's main window on a clean program data folder.
        /// </summary>
        internal static MainForm StartClean()
        {
            Utilities.DeleteDirectory(Utilities.GetSpecialName(Utilities.SpecialName.ProgramDataDirectory, Profile.ProgramInfo.Id));
            return Start();
        }

        internal static MainForm Start()
        {
            Messages.Clear();
            MainForm form = new MainForm();
            s_Started.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The program leaves its closed dialogs to the finalizer, where Mono's Form fails at
        /// exit; they are disposed, before their main window.
        /// </summary>
        private static void DisposeStarted()
        {
            foreach (Form form in s_Started)
                form.Dispose();
            s_Started.Clear();
        }

        internal static void Answer(params Action<Form>[] answers)
        {
            foreach (Action<Form> answer in answers)
                s_Answers.Enqueue(answer);
        }

        internal static Action<Form> Click(string button)
        {
            return form => Control<Button>(form, b => b.Text.Replace("&", "") == button).PerformClick();
        }

        internal static Action<Form> TypeName(string name)
        {
            return form => { Control<TextBox>(form, box => true).Text = name; Click("OK")(form); };
        }

        internal static T Control<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = (control as T != null && match((T)control)) ? (T)control : Control(control, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        internal static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        /// <summary>
        /// Picks an item of a combo box as a user does, which commits the selection.
        /// </summary>
        internal static void Pick(Form form, string comboName, string item)
        {
            ComboBox combo = Field<ComboBox>(form, comboName);
            combo.SelectedItem = item;
            Call(form, comboName + "_SelectionChangeCommitted", combo, EventArgs.Empty);
        }

        /// <summary>
        /// A modal dialog left unanswered is recorded and cancelled, so that a test never hangs.
        /// </summary>
        private static void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(form => form.Modal && form.Visible && form.DialogResult == DialogResult.None);
            if (dialog == null || !s_Pending.Add(dialog))
                return;
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            s_Started.Insert(0, dialog);
            Messages.Add(dialog.Text + ": " + (text != null ? text.GetValue(dialog) : ""));
            // After a failed answer, "No" closes a save prompt that Cancel would keep asking.
            Action<Form> answer = (s_Answers.Count > 0) ? s_Answers.Dequeue() : (form =>
            {
                Button no = (s_AnswerError != null) ? Control<Button>(form, b => b.Text.Replace("&", "") == "No") : null;
                if (no != null)
                    no.PerformClick();
                else
                    form.DialogResult = DialogResult.Cancel;
            });
            // Answered from the message queue, outside the timer's tick, so that the dialogs that
            // the answer opens are answered too; the dialog stays pending while its answer runs,
            // which may type keys and so run the timer. A failed answer fails the test.
            dialog.BeginInvoke(new Action(() =>
            {
                try { answer(dialog); }
                catch (Exception ex) { s_AnswerError = s_AnswerError ?? ex; }
                finally { s_Pending.Remove(dialog); }
            }));
        }
    }
}
