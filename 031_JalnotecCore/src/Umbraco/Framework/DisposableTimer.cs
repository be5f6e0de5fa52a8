#define DEBUG
using System;
using System.Diagnostics;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Common;

namespace Umbraco.Framework
{
	/// <summary>
	/// A class that can be used to measure durations.
	/// </summary>
	public class DisposableTimer : DisposableObject
	{
		private readonly Action<long> callback;
		/// <summary>
		/// The stopwatch starts when the instance is constructed, so timing covers everything from
		/// Start or TraceDuration until disposal.
		/// </summary>
		private readonly Stopwatch stopwatch = Stopwatch.StartNew();

		/// <summary>
		/// Protected so instances come only from Start or TraceDuration; the callback receives
		/// elapsed whole milliseconds.
		/// </summary>
		protected DisposableTimer(Action<long> callback)
		{
			this.callback = callback;
		}

		/// <summary>
		/// Gets the stopwatch.
		/// </summary>
		public Stopwatch Stopwatch
		{
			get { return this.stopwatch; }
		}

		/// <summary>
		/// Starts a <see cref="DisposableTimer"/> instance and invokes the specified callback when it's disposed.
		/// </summary>
		/// <param name="callback">The callback to invoke.</param>
		/// <returns>A <see cref="DisposableTimer"/> instance.</returns>
		/// <remarks>Used for profiling.</remarks>
		public static DisposableTimer Start(Action<long> callback)
		{
			return new DisposableTimer(callback);
		}

		/// <summary>
		/// Logs the duration at debug level.
		/// </summary>
		/// <param name="startMessage">The message to log at the beginning of the operation.</param>
		/// <param name="completeMessage">The message to log when the operation completed.</param>
		public static DisposableTimer TraceDuration<T>(string startMessage, string completeMessage)
		{
			return TraceDuration(typeof(T), startMessage, completeMessage);
		}

		/// <summary>
		/// Logs the duration at debug level.
		/// </summary>
		/// <param name="startMessage">The message to log at the beginning of the operation.</param>
		/// <param name="completeMessage">The message to log when the operation completed.</param>
		public static DisposableTimer TraceDuration(Type loggerType, string startMessage, string completeMessage)
		{
			// The start message is written before timing begins; the completion message appends
			// the duration, e.g. "Saved (took 42ms)".
			ApplicationLog.Debug(loggerType.Name, startMessage);
			return new DisposableTimer(
				o => ApplicationLog.Debug(loggerType.Name, $"{completeMessage} (took {o}ms)"));
		}

		/// <summary>
		/// Runs on disposal; a null callback would throw here rather than at construction.
		/// </summary>
		protected override void DisposeResources()
		{
			this.callback(this.Stopwatch.ElapsedMilliseconds);
		}
	}
}
