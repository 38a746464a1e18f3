/*
 * Runs one action on a background thread while a progress dialog is shown over the parent form.
 * Run stores the action, shows the dialog and starts the worker, which runs the action. Progress
 * reports update the dialog's label and bar through SafeInvoke. On completion the worker closes
 * the dialog, shows any error, calls the completed callback and disposes itself. Cancelling from
 * the dialog only calls the caller's canceled action; ending the work is left to that action and
 * to the work itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    internal class ProgressWorker : BackgroundWorker
    {
        private Action m_Work;
        private ProgressDialog m_ProgressDialog = null;
        private Form m_ParentForm;
        private Action m_Canceled;
        private Action m_Completed;

        internal ProgressWorker(string caption, Form parent, Action canceled, Action completed)
        {
            m_ParentForm = parent;
            m_Canceled = canceled;
            m_Completed = completed;

            // ReportProgress throws InvalidOperationException unless this is true, so the work
            // could not report progress without it.
            WorkerReportsProgress = true;
            DoWork += DoWork_Handler;
            ProgressChanged += ProgressChanged_Handler;
            RunWorkerCompleted += WorkerCompleted;
            // The dialog gets Cancel as its callback, so a cancel request from the dialog reaches
            // the caller's canceled action.
            m_ProgressDialog = new ProgressDialog(Cancel);
            m_ProgressDialog.Text = caption;
            m_ProgressDialog.ProgressLabel.Text = string.Empty;
        }

        internal void Run(Action work)
        {
            // m_Work must be set before RunWorkerAsync, because DoWork_Handler reads it on the
            // worker thread.
            m_Work = work;
            m_ProgressDialog.Show(m_ParentForm);
            RunWorkerAsync();
        }

        internal void Cancel()
        {
            // CancelAsync is not called, so CancellationPending stays false unless the callback
            // sets it.
            m_Canceled();
        }

        private void DoWork_Handler(object sender, DoWorkEventArgs e)
        {
            m_Work();
        }

        private void ProgressChanged_Handler(object sender, ProgressChangedEventArgs e)
        {
            m_ProgressDialog.SafeInvoke((form) =>
                {
                    string progressLabel = e.UserState as string;
                    if (null != progressLabel)
                    {
                        form.ProgressLabel.Text = progressLabel;
                    }
                    // ProgressPercentage must lie within the bar's Minimum to Maximum range, or
                    // setting Value throws ArgumentOutOfRangeException.
                    form.ProgressBar.Value = e.ProgressPercentage;
                });
        }

        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The dialog closes before the completed callback runs, and the worker is disposed
            // last. A work action that threw is reported first.
            m_ProgressDialog.SafeInvoke((form) => { form.Close(); });
            if (e.Error != null)
                MessageBox.Show(m_ParentForm, e.Error.Message, m_ProgressDialog.Text + " failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            m_Completed();
            Dispose();
        }
    }
}
