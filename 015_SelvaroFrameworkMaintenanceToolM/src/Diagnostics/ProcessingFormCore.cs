/*
 * Runs a work delegate on a BackgroundWorker for a progress form and can close that form when the
 * work ends. AsyncManager is handed to the work delegate and carries its input data, a cancel flag
 * and a progress relay. ProcessingFormCore re-raises that progress through its own OnProgress.
 * Subscribe Function and the events before calling RunAsync. With auto-close on, a run that ends
 * without cancellation sets DialogResult and closes the form on the UI thread. Cancel sets the
 * cancel flag from a background thread while pumping UI messages.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics
{
    /// <summary>
    /// Shared between the caller and the work delegate: the caller cancels, and the work reads
    /// CancellationPending and reports progress.
    /// </summary>
    public class AsyncManager
    {
        private object[] m_data;
        public object[] Data { get { return m_data; } set { m_data = value; } }

        /// <summary>
        /// Empty starting delegates mean raising these never meets a null handler.
        /// </summary>
        private Action<object> m_onProgress = obj => { };
        public event Action<object> OnProgress { add { m_onProgress += value; } remove { m_onProgress -= value; } }

        private Action m_onCanceled = () => { };
        public event Action OnCanceled
        {
            // A handler added after cancellation has already been requested is called at once, so
            // late subscribers still see the cancel.
            add { m_onCanceled += value; if ( CancellationPending ) { value(); } }
            remove { m_onCanceled -= value; }
        }

        private bool m_cancel = false;
        public bool CancellationPending { get { return m_cancel; } private set { m_cancel = value; } }

        public AsyncManager()
        {
            CancellationPending = false;
        }

        public AsyncManager( object[] data ) : this()
        {
            Data = data;
        }

        public void CancelAsync()
        {
            // The flag is set before the handlers run, so handlers that read CancellationPending
            // see true. They run on the thread that calls CancelAsync.
            CancellationPending = true; m_onCanceled();
        }

        public void UpdateProgress( object status ) { m_onProgress( status ); }

    }

    public class ProcessingFormCore
    {
        private Form parentForm;

        private bool autoClose;
        private AsyncManager asyncMgr;
        private ManualResetEvent waitHandle;
        /// <summary>
        /// Becomes true once close runs and is read through IsForceClose.
        /// </summary>
        private bool force;

        public ProcessingFormCore( Form form, bool autoCloseOnFinished )
        {
            parentForm = form;
            autoClose = autoCloseOnFinished;
        }

        private Action<AsyncManager> function = mgr => { };
        public event Action<AsyncManager> Function { add { function += value; } remove { function -= value; } }

        private Action<CancelEventArgs> onCancelRequested = cargs => { };
        public event Action<CancelEventArgs> OnCancelRequested { add { onCancelRequested += value; } remove { onCancelRequested -= value; } }

        private Action<object> onProgress = obj => { };
        public event Action<object> OnProgress { add { onProgress += value; } remove { onProgress -= value; } }

        private Action<object> onCompleted = obj => { };
        public event Action<object> OnCompleted { add { onCompleted += value; } remove { onCompleted -= value; } }

        public void RunAsync( object[] data )
        {
            // A new unsignaled handle per run, signaled in DoWork's finally block.
            waitHandle = new ManualResetEvent( false );

            asyncMgr = new AsyncManager( data );
            asyncMgr.OnProgress += mgr_OnProgress;

            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += worker_DoWork;
            // Without auto-close, nothing reacts to completion here and the form stays open.
            if ( autoClose ) { worker.RunWorkerCompleted += worker_RunWorkerCompleted; }
            worker.RunWorkerAsync();

        }

        private void mgr_OnProgress( object status ) { onProgress( status ); }

        private void worker_DoWork( object sender, DoWorkEventArgs e )
        {
            // The worker thread is given the main thread's culture so formatting and resources
            // match the UI.
            System.Threading.Thread.CurrentThread.CurrentCulture = MainProcess.mtNetLibrary.MainThreadCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = MainProcess.mtNetLibrary.MainThreadCulture;

            // The finally block runs even when the work throws. onCompleted runs on the worker
            // thread, and the exception still reaches e.Error in RunWorkerCompleted.
            try { function( asyncMgr ); }
            finally { waitHandle.Set(); onCompleted( null ); }
        }

        private void worker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // A cancelled run leaves DialogResult unchanged and does not close the form.
            if ( asyncMgr.CancellationPending ) { return; }

            // Any exception from the work gives Abort; otherwise OK.
            parentForm.DialogResult = ( e.Error != null ) ? DialogResult.Abort : DialogResult.OK;
            ForceClose();
        }

        public void ForceClose()
        {
            // Invoke moves close onto the form's UI thread; any exception from it is swallowed.
            try { parentForm.Invoke( new MethodInvoker( close ) ); }
            catch { }
        }

        public bool IsForceClose { get { return force; } }

        /// <summary>
        /// Handlers set Cancel to true to refuse cancelling; the method returns true only when none
        /// refused.
        /// </summary>
        public bool ConfirmCancel()
        {
            var cArgs = new CancelEventArgs();
            onCancelRequested( cArgs );
            return !cArgs.Cancel;
        }

        public void Cancel()
        {
            // Does nothing if RunAsync has not been called.
            if ( asyncMgr != null )
            {
                var finished = false;

                var w = new BackgroundWorker();
                // CancelAsync runs on a worker thread, so OnCanceled handlers do not run on the UI
                // thread. finished turns true only after they return.
                w.DoWork += ( sender, e ) => { asyncMgr.CancelAsync(); finished = true; };
                w.RunWorkerAsync();

                // DoEvents keeps the UI thread pumping messages while this loop polls every 100
                // ms.
                while ( !finished ) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep( 100 ); }
            }
        }

        private void close()
        {
            // force is set before Close so that anything reacting to the close can already read
            // IsForceClose as true.
            force = true;

            parentForm.Close();
        }
    }
}
