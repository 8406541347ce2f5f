/*
 * Base for cancellable diagnostic processes. It holds the tool library, the operation monitor
 * manager and a maintenance-tool log. Abort sets the cancel flag, signals m_waitObj, then blocks
 * on m_compeledObj. Derived work calls checkAbortion to turn a pending cancel into
 * UserCancelException and calls updateProgress to raise OnProgress.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Diagnostics.Common;


namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Diagnostics
{
    public abstract class AbsProcessBase
    {
        /// <summary>
        /// Empty default handlers let OnProgress and OnAbortionChecking be invoked without null
        /// checks.
        /// </summary>
        public event ProgressEventHandler OnProgress = ( obj, e ) => { };
        public Action OnAbortionChecking = () => { };

        protected ILogOutput m_processLog;
        protected MainteToolNetLibrary m_mtNetLibrary;
        protected OperationMonitorManager m_opeMonManager;

        protected bool m_canceled = false;
		/// <summary>
		/// Starts unsignaled and is set only by Abort.
		/// </summary>
		protected ManualResetEvent m_waitObj = new ManualResetEvent( false );
		/// <summary>
		/// Starts signaled, so Abort returns at once unless something has reset it.
		/// </summary>
		protected ManualResetEvent m_compeledObj = new ManualResetEvent( true );

		public AbsProcessBase( MainteToolNetLibrary lib, OperationMonitorManager opeMonManager )
		{
			m_mtNetLibrary = lib;
            m_opeMonManager = opeMonManager;
            m_processLog = LogManager.GetLogOutputInstance( LogType.MAINTENANCETOOL );
		}

		/// <summary>
		/// 処理中止
		/// </summary>
		/// <remarks>処理中止が要求された時、完了待ちイベントを通知する</remarks>
		public virtual void Abort()
		{
			// キャンセルフラグを立てる
			m_canceled = true;

			m_waitObj.Set();	// キャンセル監視スレッドにシグナル
			// Abort blocks here until m_compeledObj is signaled.
			m_compeledObj.WaitOne();	// 監視スレッドが完了するのを待つ
		}

		/// <summary>
		/// ユーザからアボートされていないかをチェックする
		/// </summary>
		protected virtual void checkAbortion()
		{
			// The cancel check comes before the OnAbortionChecking hook, so the hook does not run
			// once cancellation is requested.
			if( m_canceled ) { throw new UserCancelException(); }
			OnAbortionChecking();
		}

		protected virtual void updateProgress( object data ) { OnProgress( this, new ProgressEventArgs( data ) ); }
    }
}
