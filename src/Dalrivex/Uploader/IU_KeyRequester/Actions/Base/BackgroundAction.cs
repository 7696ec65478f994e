using System;
using System.ComponentModel;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions.Base
{
	/// <summary>
	/// Base action with progress, report and error supports.
	/// </summary>
	/// <typeparam name="TResult">
	/// Type of action result.
	/// </typeparam>
	internal abstract class BackgroundAction<TResult> : IAsyncAction<TResult>
	{
		BackgroundWorker _worker;
		/// <summary>
		/// Set on the worker thread in OnActionStarted. ReportAboutComplete writes the result into
		/// it.
		/// </summary>
		DoWorkEventArgs _workerArguments;

		/// <summary>
		/// Performs action.
		/// </summary>
		protected abstract void PerformAction();

		/// <summary>
		/// Gets maximum value to calculate progress percentage.
		/// </summary>
		public int MaxProgress { get; protected set; }
        
		/// <summary>
		/// Creates new action instance.
		/// </summary>
		protected BackgroundAction() : this(0)
		{}

		/// <summary>
		/// Creates new action instance.
		/// </summary>
		/// <param name="maxProgress">
		/// Maximum value to calculate progress percentage.
		/// </param>
		protected BackgroundAction(int maxProgress)
		{
			MaxProgress = maxProgress;
		}

		/// <summary>
		/// Starts action asynchronously.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Thrown when performing is already started.
		/// </exception>
		public void Perform()
		{
			// Only a running worker blocks a restart. After it finishes, Perform may run again
			// with a new worker.
			if (_worker != null && _worker.IsBusy)
			{
				throw new InvalidOperationException("Cannot perform asynchronous operation because it already running.");
			}
			
			// PrepareAction and PreparationCompleted run synchronously on the caller's thread,
			// before any background work starts.
			PrepareAction();
			if (PreparationCompleted != null) 
			{
				PreparationCompleted(this, EventArgs.Empty);
			}
			
			// BackgroundWorker raises ProgressChanged and RunWorkerCompleted through the
			// synchronization context of the thread calling RunWorkerAsync. From the UI thread,
			// handlers can therefore touch controls.
			_worker = new BackgroundWorker();
			_worker.WorkerReportsProgress = true;
			_worker.RunWorkerCompleted += OnActionCompleted;
			_worker.ProgressChanged += ActionProgressChanged;
			_worker.DoWork += OnActionStarted;

			_worker.RunWorkerAsync();
		}

		/// <summary>
		/// Occurs when performing progress is changed.
		/// </summary>
		public event EventHandler<ActionProgressEventArgs> ProgressChanged;

		/// <summary>
		/// Occurs when performing operation is completed.
		/// </summary>
		public event EventHandler<ActionCompletedEventArgs<TResult>> Completed;

		/// <summary>
		/// Occurs when performing operation is failed.
		/// </summary>
		public event EventHandler<ActionFailedEventArgs> Failed;

		/// <summary>
		/// Occurs when preparation before performing is completed.
		/// </summary>
		public event EventHandler<EventArgs> PreparationCompleted;

		/// <summary>
		/// Throws an exception instead of performing this method.
		/// </summary>
		/// <param name="exception">
		/// Exception to throw.
		/// </param>
		protected void ReportAboutException(Exception exception)
		{
			// An exception thrown inside PerformAction is caught by BackgroundWorker and arrives
			// as e.Error, which raises Failed.
			throw exception;
		}

		/// <summary>
		/// Method thar reports progress.
		/// </summary>
		/// <param name="progress">
		/// Current progress.
		/// </param>
		/// <param name="description">
		/// Current progress description.
		/// </param>
		protected void ReportAboutProgress(int progress, string description)
		{
			// Only valid after Perform has created the worker. Before that, _worker is null.
			_worker.ReportProgress(progress, description);
		}

		/// <summary>
		/// Method thar reports about perfoming complete.
		/// </summary>
		/// <param name="result">
		/// Result od action performing.
		/// </param>
		protected void ReportAboutComplete(TResult result)
		{
			// Only usable from within PerformAction. Before the first run, _workerArguments is
			// null.
			_workerArguments.Result = result;
		}
        
		/// <summary>
        /// Used for execute some actions before perform.
        /// </summary>
		/// <remarks>
		/// You may override this method to do something like freezing a user interface or obtain some resorces.
		/// </remarks>
		protected virtual void PrepareAction()
		{}
        
		void OnActionCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				if (Failed != null)
				{
					Failed(this, new ActionFailedEventArgs(e.Error));
				}
			}
			else
			{
				// If ReportAboutComplete was never called, or the result has another type,
				// Completed receives default(TResult), e.g. null.
				TResult result = (e.Result is TResult) ? (TResult)e.Result : default(TResult);

				if (Completed != null)
				{
					Completed(this, new ActionCompletedEventArgs<TResult>(result));
				}
			}
		}

		void OnActionStarted(object sender, DoWorkEventArgs e)
		{
            _workerArguments = e;
			PerformAction();
		}

        void ActionProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A null description reaches subscribers as an empty string.
            string stateString = (e.UserState != null) ? e.UserState.ToString() : string.Empty;
            if (ProgressChanged != null)
            {
                ProgressChanged(this, new ActionProgressEventArgs(e.ProgressPercentage, MaxProgress, stateString));
            }
        }
	}
}
