// Stand-in for the unserved ELMAH package (assembly Elmah): the event data with which an error log or
// error mail filter is asked about an exception, and which the handler can dismiss.
namespace Elmah
{
	using System;

	public class ExceptionFilterEventArgs : EventArgs
	{
		public ExceptionFilterEventArgs(Exception exception)
		{
			this.Exception = exception ?? throw new ArgumentNullException(nameof(exception));
		}

		public Exception Exception { get; }

		public bool Dismissed { get; private set; }

		public void Dismiss()
		{
			this.Dismissed = true;
		}
	}
}
