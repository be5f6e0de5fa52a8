/*
 * Runs email queue processing on an hourly System.Timers.Timer. StartEmailQueueProcessor creates
 * and starts the timer. Each tick resolves a unit of work and the email service, processes the
 * queue, then closes the unit of work and clears FallBackCache. StopEmailQueueProcessor stops,
 * unhooks and disposes the timer.
 */
namespace Jalnotec.Core.Plugins.Email
{
    using System;
    using System.Timers;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;

    public class EmailQueueProcessor : IEmailQueueProcessor, ISingletonLifetime, IDependency
    {
        private Timer emailQueueTimer;

        public void StartEmailQueueProcessor()
        {
            LogHelper.For(this).Debug("Starting EmailQueueProcessor");

            this.emailQueueTimer = new Timer();
            this.emailQueueTimer.Elapsed += new ElapsedEventHandler(this.EmailQueueElapsed);
            // The first tick comes one hour after start, not immediately.
            this.emailQueueTimer.Interval = TimeSpan.FromHours(1).TotalMilliseconds;
            this.emailQueueTimer.Start();
        }

        public void StopEmailQueueProcessor()
        {
            // Null on an instance whose start method never ran, so there is nothing to stop.
            if (this.emailQueueTimer == null)
            {
                return;
            }

            LogHelper.For(this).Debug("Stopping EmailQueueProcessor");
            this.emailQueueTimer.Stop();
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added at start.
            this.emailQueueTimer.Elapsed -= new ElapsedEventHandler(this.EmailQueueElapsed);
            this.emailQueueTimer.Dispose();
        }

        private void EmailQueueElapsed(object sender, ElapsedEventArgs e)
        {
            var unitOfWork = DependencyLocator.Current.GetInstance<Core.Interfaces.Data.IUnitOfWorkFactory>().GetUnitOfWork();
            DependencyLocator.Current.GetInstance<IEmailService>().ProcessEmailQueue(unitOfWork);
            unitOfWork.Close();
            FallBackCache.Clear();
        }
    }
}
