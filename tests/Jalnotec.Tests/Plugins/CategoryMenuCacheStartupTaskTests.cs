/*
 * Checks that when the category menu cache refresh throws, the task's health check then reports
 * Unhealthy and the unit of work it opened is still closed.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Reflection;
    using System.Threading.Tasks;
    using Jalnotec.Core.HealthCheck;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Moq;
    using Xunit;

    /// <summary>The category menu cache's refresh and the health check that reports it.</summary>
    public class CategoryMenuCacheStartupTaskTests
    {
        [Fact]
        public async Task ARefreshThatFails_LeavesTheHealthCheckUnhealthy()
        {
            var unitOfWork = new Mock<IUnitOfWork>();
            // Every refresh fails at its first repository request, so no menu data is ever loaded.
            unitOfWork.Setup(o => o.GetRepository<Website>()).Throws(new InvalidOperationException("database down"));
            var task = new CategoryMenuCacheStartupTask(null, Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork.Object), null);

            // The refresh method is non-public, so it is called by reflection with no arguments;
            // Invoke would rethrow a failure wrapped in a TargetInvocationException, so the health
            // check is reached only if the refresh handles the exception itself.
            typeof(CategoryMenuCacheStartupTask).GetMethod("RunRefreshCategoryCache", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(task, null);

            Assert.Equal(HealthCheckStatus.Unhealthy, (await task.CheckHealthAsync()).Status);
            // Close must be called even though the refresh failed.
            unitOfWork.Verify(o => o.Close());
        }
    }
}
