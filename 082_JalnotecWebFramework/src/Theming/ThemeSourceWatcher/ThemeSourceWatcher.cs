/*
 * Polls theme sources every 30 seconds with a System.Timers.Timer. Each tick resolves an
 * IThemeSourceDataLoader, runs UpdateThemes and then clears FallBackCache. The shutdown task calls
 * Stop to end the polling.
 */
using System;
using System.Timers;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming.ThemeSourceWatcher
{
    public class ThemeSourceWatcher : IThemeSourceWatcher
    {
        private Timer watchThemeSourceTimer;

        public void StartThemeSourceWatcher()
        {
            LogHelper.For(this).Debug("Starting ThemeSourceWatcher");
            this.watchThemeSourceTimer = new Timer();
            this.watchThemeSourceTimer.Elapsed += this.WatchThemeSourceTimerElapsed;
            this.watchThemeSourceTimer.Interval = TimeSpan.FromSeconds(30).TotalMilliseconds;
            this.watchThemeSourceTimer.Start();
        }

        public void StopThemeSourceWatcher()
        {
            // Calling Stop before any Start does nothing.
            if (this.watchThemeSourceTimer == null)
            {
                return;
            }

            LogHelper.For(this).Debug("Stopping ThemeSourceWatcher");

            this.watchThemeSourceTimer.Stop();
            this.watchThemeSourceTimer.Elapsed -= this.WatchThemeSourceTimerElapsed;
            this.watchThemeSourceTimer.Dispose();
        }

        private void WatchThemeSourceTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var timer = (Timer)sender;

            try
            {
                // The timer stays disabled while UpdateThemes runs, so a slow update cannot
                // overlap the next tick. The finally block turns it back on, including after a
                // logged failure, because a return inside catch still runs finally.
                timer.Enabled = false;
                DependencyLocator.Current.GetInstance<IThemeSourceDataLoader>().UpdateThemes();
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Error("There was an issue loading themes from the theme sources.", exception);
                return;
            }
            finally
            {
                if (timer != null)
                {
                    timer.Enabled = true;
                }

                // The fallback cache is cleared after every tick, whether the update succeeded or
                // not.
                FallBackCache.Clear();
            }
        }
    }
}
