/*
 * Exposes the PunchOut request types as calls marked [Transaction]: each looks up the IHandler for
 * its parameter/result pair, runs it with a unit of work from the base class's factory and a fresh
 * result, and returns what the handler gives back. The methods differ in when they run the
 * pipeline's RemoveSession: SetupRequest, ProfileTransactionRequest and OrderRequest run it in
 * finally, SessionRequest runs it only on an exception, and PoRequisition never runs it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services
{
    public sealed class PunchOutService : ServiceBase, IPunchOutService
    {
        private readonly IHandlerFactory _handlerFactory;
        private readonly IPunchOutPipeline _punchOutPipeline;

        public PunchOutService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IHandlerFactory handlerFactory,
            IPunchOutPipeline punchOutPipeline)
            : base(unitOfWorkFactory)
        {
            _handlerFactory = handlerFactory;
            _punchOutPipeline = punchOutPipeline;
        }

        [Transaction]
        public SetupRequestResult SetupRequest(SetupRequestParameter parameter)
        {
            try
            {
                return _handlerFactory.GetHandler<IHandler<SetupRequestParameter, SetupRequestResult>>()
                    .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new SetupRequestResult());
            }
            finally
            {
                // Runs on success and on failure; if RemoveSession itself throws here, that
                // exception replaces any the handler threw.
                _punchOutPipeline.RemoveSession(new RemoveSessionParameter());
            }
        }

        [Transaction]
        public SessionRequestResult SessionRequest(SessionRequestParameter parameter)
        {
            try
            {
                return _handlerFactory.GetHandler<IHandler<SessionRequestParameter, SessionRequestResult>>()
                    .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new SessionRequestResult());
            }
            catch
            {
                // The session is removed only when the handler fails, and the bare throw rethrows
                // the original exception with its stack trace; on success the session is kept.
                _punchOutPipeline.RemoveSession(new RemoveSessionParameter());
                throw;
            }
        }

        [Transaction]
        public ProfileTransactionRequestResult ProfileTransactionRequest(ProfileTransactionRequestParameter parameter)
        {
            try
            {
                return _handlerFactory.GetHandler<IHandler<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>>()
                    .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new ProfileTransactionRequestResult());
            }
            finally
            {
                _punchOutPipeline.RemoveSession(new RemoveSessionParameter());
            }
        }

        [Transaction]
        public PoRequisitionResult PoRequisition(PoRequisitionParameter parameter)
        {
            // With no try block, the session is left in place whether or not the handler succeeds.
            return _handlerFactory.GetHandler<IHandler<PoRequisitionParameter, PoRequisitionResult>>()
                .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new PoRequisitionResult());
        }

        [Transaction]
        public OrderRequestResult OrderRequest(OrderRequestParameter parameter)
        {
            try
            {
                return _handlerFactory.GetHandler<IHandler<OrderRequestParameter, OrderRequestResult>>()
                    .Execute(UnitOfWorkFactory.GetUnitOfWork(), parameter, new OrderRequestResult());
            }
            finally
            {
                // Same cleanup as SetupRequest: the session is removed after the handler, whether
                // it succeeded or not.
                _punchOutPipeline.RemoveSession(new RemoveSessionParameter());
            }
        }
    }
}
