/*
 * Builds the PO requisition reply for the PunchOut session of the current request. The mode
 * argument can override the session's stored mode. When it parses to a known mode, the session is
 * updated and saved before the message is built, so the message sees the new mode; otherwise the
 * session is left as it is.
 */
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSubmitPoRequisitionService : IPunchOutSubmitPoRequisitionService, IDependency
    {
        #region Fields

        /// <summary>
        /// Obtained once from the factory; its Save commits the mode change made in
        /// HandlePoRequisitionRequest.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;

        protected readonly IArgumentContract ArgumentContract;

        #endregion

        #region Constructors

        public PunchOutSubmitPoRequisitionService(IUnitOfWorkFactory unitOfWorkFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider, IPunchOutProviderMessageFactory punchOutProviderMessageFactory, IArgumentContract argumentContract)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract
                .AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
                .AssertNotNull(currentPunchOutSessionProvider, "currentPunchOutSessionProvider")
                .AssertNotNull(punchOutProviderMessageFactory, "punchOutProviderMessageFactory");

            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.PunchOutProviderMessageFactory = punchOutProviderMessageFactory;
        }

        #endregion

        #region Methods

        public virtual string HandlePoRequisitionRequest(string mode)
        {
            var punchOutSession = this.CurrentPunchOutSessionProvider.GetCurrentPunchOutSession();
            PunchOutSessionMode punchOutSessionMode;
            // Parsing ignores case, so "create" and "CREATE" give the same value; a failed parse
            // leaves the enum's default value.
            Enum.TryParse(mode, true, out punchOutSessionMode);

            // A blank mode, or one that parses to Unknown, builds the message from the session
            // unchanged and with no Save.
            if (mode.IsBlank() || punchOutSessionMode == PunchOutSessionMode.Unknown)
            {
                return this.PunchOutProviderMessageFactory.CreatePoRequisitionMessage(punchOutSession);
            }

            punchOutSession.PunchOutSessionMode = punchOutSessionMode.ToString();
            this.UnitOfWork.Save();

            return this.PunchOutProviderMessageFactory.CreatePoRequisitionMessage(punchOutSession);
        }

        #endregion
    }
}
