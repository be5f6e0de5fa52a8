/*
 * Checks that HandlerFactory links every registered handler of an interface into one chain,
 * ordered by Order, with ties keeping their registration order. It also checks that the factory
 * throws when none is registered. Each Step adds its name to the shared list and passes on to its
 * next handler. The next handler starts as a NullHandler, so the last step ends the chain and the
 * list is returned.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Moq;
    using Xunit;

    public class HandlerChainTests
    {
        public interface IStepHandler : IHandler<string, List<string>>
        {
        }

        private class Step : IStepHandler
        {
            private readonly string name;
            /// <summary>
            /// Stays the NullHandler until RegisterNext replaces it, so the step registered last
            /// hands the list back as the chain's result.
            /// </summary>
            private IHandler<string, List<string>> next = new NullHandler<string, List<string>>();

            public Step(string name, int order)
            {
                this.name = name;
                this.Order = order;
            }

            public int Order { get; }

            /// <summary>
            /// The factory passes an untyped handler. The cast assumes every linked handler shares
            /// this step's parameter and result types, and throws InvalidCastException otherwise.
            /// </summary>
            public void RegisterNext(IHandler handler) => this.next = (IHandler<string, List<string>>)handler;

            public List<string> Execute(IUnitOfWork unitOfWork, string parameter, List<string> result)
            {
                result.Add(this.name);
                return this.next.Execute(unitOfWork, parameter, result);
            }
        }

        private static HandlerFactory Factory(params IStepHandler[] handlers)
        {
            var locator = new Mock<IDependencyLocator>();
            locator.Setup(o => o.GetAllInstances<IStepHandler>()).Returns(handlers);
            return new HandlerFactory(locator.Object);
        }

        [Fact]
        public void GetHandler_ChainsTheHandlersByOrder_KeepingRegistrationOrderOnTies()
        {
            // The steps are registered out of order and tie at 20. The sort must keep b1 before
            // b2.
            var head = Factory(new Step("c", 30), new Step("a", 10), new Step("b1", 20), new Step("b2", 20)).GetHandler<IStepHandler>();

            Assert.Equal(new[] { "a", "b1", "b2", "c" }, head.Execute(null, "p", new List<string>()));
        }

        [Fact]
        public void GetHandler_WithNoHandler_Throws()
        {
            // With no handlers registered there is nothing to head the chain, and the exact
            // exception type is asserted.
            Assert.Throws<InvalidOperationException>(() => Factory().GetHandler<IStepHandler>());
        }
    }
}
