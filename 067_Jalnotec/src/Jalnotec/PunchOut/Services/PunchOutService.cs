/*
 * Runs the PunchOut request handlers through the unit-of-work infrastructure from ServiceBase and
 * clears the PunchOut session around them. Each method resolves the handler for its
 * parameter/result pair from IHandlerFactory, executes it with the current unit of work and a new
 * empty result, and returns that result. Setup, profile transaction and order requests request
 * removal of the session afterwards in every case. Session requests remove it only on failure, and
 * requisitions never remove it.
 */
namespace Jalnotec.PunchOut.Services
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Results;

    public sealed class PunchOutService : ServiceBase, IPunchOutService
    {
        private readonly IHandlerFactory handlerFactory;
        private readonly IPunchOutPipeline punchOutPipeline;

        public PunchOutService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory, IPunchOutPipeline punchOutPipeline)
            : base(unitOfWorkFactory)
        {
            this.handlerFactory = handlerFactory;
            this.punchOutPipeline = punchOutPipeline;
        }

        /// <summary>
        /// Like every method here, this carries the Transaction attribute. RemoveSession in the
        /// finally block runs whether the handler succeeds or throws, so removal is requested after
        /// every setup request.
        /// </summary>
        [Transaction]
        public SetupRequestResult SetupRequest(SetupRequestParameter parameter)
        {
            try
            {
                var result =
                    this.handlerFactory
                        .GetHandler<IHandler<SetupRequestParameter, SetupRequestResult>>()
                        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new SetupRequestResult());
                return result;
            }
            finally
            {
                // If RemoveSession itself throws while a handler exception is propagating, C#
                // finally semantics replace the handler's exception with the new one.
                this.punchOutPipeline.RemoveSession(new RemoveSessionParameter());
            }
        }

        [Transaction]
        public SessionRequestResult SessionRequest(SessionRequestParameter parameter)
        {
            try
            {
                var result =
                    handlerFactory
                        .GetHandler<IHandler<SessionRequestParameter, SessionRequestResult>>()
                        .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new SessionRequestResult());
                return result;
            }
            catch
            {
                // Unlike setup, a successful session request keeps the session, because removal
                // sits in a catch block. On failure the session is removed, and throw; rethrows
                // the original exception with its stack trace intact.
                this.punchOutPipeline.RemoveSession(new RemoveSessionParameter());
                throw;
            }
        }

        [Transaction]
        public ProfileTransactionRequestResult ProfileTransactionRequest(ProfileTransactionRequestParameter parameter)
        {
            try
            {
                var result =
                    this.handlerFactory
                        .GetHandler<IHandler<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>>()
                        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new ProfileTransactionRequestResult());
                return result;
            }
            finally
            {
                this.punchOutPipeline.RemoveSession(new RemoveSessionParameter());
            }
        }

        [Transaction]
        public PoRequisitionResult PoRequisition(PoRequisitionParameter parameter)
        {
            // No try block: a requisition removes the session neither on success nor on failure,
            // leaving it in place for later requests.
            var result =
                handlerFactory
                    .GetHandler<IHandler<PoRequisitionParameter, PoRequisitionResult>>()
                    .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new PoRequisitionResult());
            return result;
        }

        [Transaction]
        public OrderRequestResult OrderRequest(OrderRequestParameter parameter)
        {
            try
            {
                var result =
                    this.handlerFactory
                        .GetHandler<IHandler<OrderRequestParameter, OrderRequestResult>>()
                        .Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new OrderRequestResult());
                return result;
            }
            finally
            {
                this.punchOutPipeline.RemoveSession(new RemoveSessionParameter());
            }
        }
    }
}
