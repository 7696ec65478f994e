using System;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions.Base
{
	/// <summary>
	/// Interface for asynchronous actions.
	/// </summary>
	/// <remarks>
	/// This interface defines public members for starting an operation and handling these operation`s events.
	/// </remarks>
	/// <typeparam name="TResult">
	/// Type of a result of asynchronous action.
	/// </typeparam>
	internal interface IAsyncAction<TResult>
	{
		/// <summary>
		/// Gets a maximum value to calculate a progress percentage of a performing.
		/// </summary>
		int MaxProgress { get; }

		/// <summary>
		/// Starts an action asynchronously.
		/// </summary>
		void Perform();

		/// <summary>
		/// Occurs when performing progress is changed.
		/// </summary>
		event EventHandler<ActionProgressEventArgs> ProgressChanged;

		/// <summary>
		/// Occurs when prepare operation before starting is completed.
		/// </summary>
		event EventHandler<EventArgs> PreparationCompleted;

		/// <summary>
		/// Occurs when operation is completed successfully.
		/// </summary>
		event EventHandler<ActionCompletedEventArgs<TResult>> Completed;

		/// <summary>
		/// Occurs when operation fails.
		/// </summary>
		event EventHandler<ActionFailedEventArgs> Failed;
	}
}
