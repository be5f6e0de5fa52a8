/*
 * Checks that BootStrapper registers dependencies and then runs the startup tasks in the order
 * given by their BootStrapperOrder attribute. Boot swaps in a service locator that returns the
 * given tasks and a mocked settings provider, clears the run log, and boots with a mocked
 * registrar. Every boot, whether it succeeds or fails, must clear the settings cache exactly once.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Http;
    using CommonServiceLocator;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Moq;
    using Owin;
    using Xunit;

    public class BootStrapperTests
    {
        /// <summary>
        /// Run log shared by the task classes; Boot clears it before each boot.
        /// </summary>
        private static readonly List<string> Ran = new List<string>();

        [BootStrapperOrder(20)]
        public class LateTask : IStartupTask
        {
            public void Run(IAppBuilder app, HttpConfiguration config) => Ran.Add("late");
        }

        [BootStrapperOrder(1)]
        public class EarlyTask : IStartupTask
        {
            public void Run(IAppBuilder app, HttpConfiguration config) => Ran.Add("early");
        }

        /// <summary>
        /// Has no BootStrapperOrder attribute, which must stop the boot.
        /// </summary>
        public class UnorderedTask : IStartupTask
        {
            public void Run(IAppBuilder app, HttpConfiguration config) => Ran.Add("unordered");
        }

        /// <summary>Stands for the container: the settings provider and the registered startup tasks.</summary>
        private class TaskServiceLocator : ServiceLocatorImplBase
        {
            /// <summary>
            /// Returned for every request for all instances, whatever the type asked for.
            /// </summary>
            public IStartupTask[] Tasks;

            public Mock<ISystemSettingProvider> Settings = new Mock<ISystemSettingProvider>();

            /// <summary>
            /// Any single-instance request gets the settings mock.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key) => this.Settings.Object;

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => this.Tasks;
        }

        private static Mock<IDependencyRegistrar> Boot(params IStartupTask[] tasks)
        {
            var locator = new TaskServiceLocator { Tasks = tasks };
            // Replaces the global service locator, so BootStrapper finds these tasks and this
            // settings mock.
            ServiceLocator.SetLocatorProvider(() => locator);
            Ran.Clear();
            var registrar = new Mock<IDependencyRegistrar>();
            try
            {
                new BootStrapper(registrar.Object).Boot(null, new HttpConfiguration());
            }
            finally
            {
                // Checked in finally, so ClearCache must have run exactly once even when Boot
                // throws.
                locator.Settings.Verify(o => o.ClearCache(), Times.Once());
            }

            return registrar;
        }

        [Fact]
        public void Boot_RegistersTheDependencies_ThenRunsTheTasksByTheirOrder()
        {
            // The late task is passed first, so the run order can only come from the attributes.
            var registrar = Boot(new LateTask(), new EarlyTask());

            registrar.Verify(o => o.RegisterDependencies(), Times.Once());
            Assert.Equal(new[] { "early", "late" }, Ran);
            Assert.True(BootStrapper.IsComplete);
        }

        [Fact]
        public void Boot_RunsNoTaskWhenOneLacksItsOrder()
        {
            // One task without an order makes Boot throw before any task runs, and the message
            // names the class at fault.
            var exception = Assert.Throws<InvalidOperationException>(() => Boot(new EarlyTask(), new UnorderedTask()));

            Assert.Contains(typeof(UnorderedTask).FullName, exception.Message);
            Assert.Empty(Ran);
        }
    }
}
