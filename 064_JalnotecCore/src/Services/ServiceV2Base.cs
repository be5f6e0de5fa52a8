/*
 * Abstract service base that runs one handler for a parameter/result type pair inside a retry
 * policy. Derived services call ExecuteHandlerChain, and the factories and policy come in through
 * the constructors.
 */
namespace Jalnotec.Core.Services
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;

    public abstract class ServiceV2Base
    {
        private readonly IRetryPolicy retryPolicy;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IHandlerFactory HandlerFactory;


        protected ServiceV2Base(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory,
            IRetryPolicy retryPolicy)
        {
            this.retryPolicy = retryPolicy;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.HandlerFactory = handlerFactory;
        }

        /// <summary>
        /// Convenience constructor that takes the retry policy from the global dependency locator,
        /// so that locator must be configured before this runs.
        /// </summary>
        public ServiceV2Base(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory)
            : this(unitOfWorkFactory, handlerFactory, DependencyLocator.Current.GetInstance<IRetryPolicy>())
        {

        }


        /// <summary>
        /// The unit of work is fetched once, outside the lambda, so every attempt the policy makes
        /// reuses the same one. The handler is looked up inside the lambda, once per attempt. The
        /// first handler call receives the new TResult(), and each completed call's return value
        /// replaces result.
        /// </summary>
        protected TResult ExecuteHandlerChain<TParameter, TResult>(TParameter parameter)
            where TResult : new()
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            TResult result = new TResult();

            this.retryPolicy.Execute(() =>
            {
                var handler = this.HandlerFactory.GetHandler<IHandler<TParameter, TResult>>();

                result = handler.Execute(unitOfWork, parameter, result);
            }, unitOfWork);

            return result;
        }
    }
}
