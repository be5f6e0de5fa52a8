/*
 * Checks how the pipe assembly factory orders, replaces and stops the pipes of the shipping
 * pipeline. Each test hands Run a set of recording pipes in a deliberately unsorted order. Each
 * pipe adds its class name to the static Ran list when it executes, so the list shows which pipes
 * the factory ran and in what order. Because Ran is static and is cleared only at the start of
 * Run, each assertion must read it before the next Run call.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
    using Jalnotec.Core.Services;
    using Jalnotec.Plugins.Pipelines;
    using Jalnotec.Plugins.Pipelines.Shipping;
    using Moq;
    using Xunit;

    /// <summary>
    /// The pipe assembly factory runs a pipeline's pipes in their order, one pipe of a name, and
    /// stops at a failure or at a pipe that exits the pipeline.
    /// </summary>
    public class PipelineTests
    {
        /// <summary>
        /// This list is static so the nested pipe classes can reach it without a reference, and it
        /// holds only the names from the most recent Run.
        /// </summary>
        private static readonly List<string> Ran = new List<string>();

        /// <summary>
        /// Every test pipe records its type name and hands the result back unchanged unless it
        /// overrides Execute. The order of entries in Ran is therefore exactly the order in which
        /// the factory invoked the pipes.
        /// </summary>
        private abstract class RecordingPipe : IPipe<CalculateCarrierShippingCostsParameter, CalculateCarrierShippingCostsResult>
        {
            public abstract int Order { get; }

            public virtual CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
            {
                Ran.Add(this.GetType().Name);
                return result;
            }
        }

        private class Rate : RecordingPipe
        {
            public override int Order => 300;
        }

        private class Package : RecordingPipe
        {
            public override int Order => 200;
        }

        /// <summary>
        /// This pipe shares the name Rate with the Rate class and carries a dependency order, so
        /// the factory keeps only one of the two, and the first test expects CustomRate to be the
        /// one that runs.
        /// </summary>
        [DependencyName("Rate")]
        [DependencyOrder(100)]
        private class CustomRate : RecordingPipe
        {
            public override int Order => 300;
        }

        private class Fail : RecordingPipe
        {
            /// <summary>
            /// Order 250 falls between Package at 200 and Rate at 300, so a stop here shows up as
            /// Rate missing from Ran.
            /// </summary>
            public override int Order => 250;

            public override CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
            {
                base.Execute(unitOfWork, parameter, result);
                // An error result code on its own is enough to end the pipeline, so Rate after it
                // never runs.
                result.ResultCode = ResultCode.Error;
                return result;
            }
        }

        private class Exit : RecordingPipe
        {
            /// <summary>
            /// Order 250 again places this pipe between Package and Rate.
            /// </summary>
            public override int Order => 250;

            public override CalculateCarrierShippingCostsResult Execute(IUnitOfWork unitOfWork, CalculateCarrierShippingCostsParameter parameter, CalculateCarrierShippingCostsResult result)
            {
                base.Execute(unitOfWork, parameter, result);
                // ExitPipeline stops the remaining pipes without touching the result code, which
                // the test expects to stay Success.
                result.ExitPipeline = true;
                return result;
            }
        }

        /// <summary>
        /// Each call builds a new locator, cache and factory, so nothing assembled for one set of
        /// pipes is reused for the next.
        /// </summary>
        private static CalculateCarrierShippingCostsResult Run(params RecordingPipe[] pipes)
        {
            Ran.Clear();
            var locator = new Mock<IDependencyLocator>();
            locator.Setup(o => o.GetInstance<IUnitOfWorkFactory>()).Returns(Mock.Of<IUnitOfWorkFactory>());
            // The pipes come back in the order they were passed, unsorted, so any ordering seen in
            // Ran is the factory's own work.
            locator.Setup(o => o.GetAllInstances<IPipe<CalculateCarrierShippingCostsParameter, CalculateCarrierShippingCostsResult>>()).Returns(pipes);
            var cache = new Dictionary<string, object>();
            var cacheManager = new Mock<ICacheManager>();
            // Contains and Add are backed by a dictionary that is created fresh in every Run.
            cacheManager.Setup(o => o.Contains(It.IsAny<string>())).Returns((string key) => cache.ContainsKey(key));
            cacheManager.Setup(o => o.Add(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<TimeSpan?>())).Callback((string key, object value, TimeSpan? validFor) => cache[key] = value);
            var factory = new PipeAssemblyFactory(locator.Object, cacheManager.Object, Mock.Of<IPerRequestCacheManager>());

            return new ShippingPipeline(factory).CalculateCarrierShippingCosts(new CalculateCarrierShippingCostsParameter());
        }

        [Fact]
        public void Pipes_RunByOrder_AndANamesLowestDependencyOrderReplacesTheOthers()
        {
            Run(new Rate(), new Package());
            // Package runs first at 200, then Rate at 300, even though Package was passed second.
            Assert.Equal(new[] { "Package", "Rate" }, Ran);

            Run(new Rate(), new CustomRate(), new Package());
            // Rate is replaced by CustomRate at the same Order of 300, so only two names appear in
            // Ran.
            Assert.Equal(new[] { "Package", "CustomRate" }, Ran);
        }

        [Fact]
        public void AFailingPipe_OrOneThatExits_StopsThePipeline()
        {
            Assert.Equal(ResultCode.Error, Run(new Rate(), new Fail(), new Package()).ResultCode);
            // Fail at 250 runs after Package and ends the pipeline before Rate at 300.
            Assert.Equal(new[] { "Package", "Fail" }, Ran);

            Assert.Equal(ResultCode.Success, Run(new Rate(), new Exit(), new Package()).ResultCode);
            Assert.Equal(new[] { "Package", "Exit" }, Ran);
        }
    }
}
