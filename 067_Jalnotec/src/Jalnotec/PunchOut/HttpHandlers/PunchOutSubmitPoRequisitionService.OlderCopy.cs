/*
 * Answers a submit-requisition call by building a requisition message for the current punch-out
 * session. Before that, it stores a new session mode when the supplied mode text names one. The
 * session comes from ICurrentPunchOutSessionProvider, and a mode change is persisted with
 * IUnitOfWork.Save before the message is built.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;

    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSubmitPoRequisitionService :
        IPunchOutSubmitPoRequisitionService, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;
        /// <summary>
        /// Assigned before the other fields, because the null checks on them run through it.
        /// </summary>
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutSubmitPoRequisitionService(
            IUnitOfWork unitOfWork,
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            IPunchOutProviderMessageFactory punchOutProviderMessageFactory,
            IArgumentContract argumentContract)
        {
            ArgumentContract = argumentContract;

            ArgumentContract
                .AssertNotNull(unitOfWork, "unitOfWork")
                .AssertNotNull(currentPunchOutSessionProvider, "currentPunchOutSessionProvider")
                .AssertNotNull(punchOutProviderMessageFactory, "punchOutProviderMessageFactory");
               
            UnitOfWork = unitOfWork;
            CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
            PunchOutProviderMessageFactory = punchOutProviderMessageFactory;
        }


        /// <summary>
        /// Both branches return the same factory message for the current session. The only
        /// difference is whether the session's mode is first overwritten and saved.
        /// </summary>
        public virtual string HandlePoRequisitionRequest(string mode)
        {
            var currentPunchOutSession = CurrentPunchOutSessionProvider.GetCurrentPunchOutSession();
            var punchOutSessionMode = PunchOutSessionMode.None;
            // Parsing ignores case, so "create" and "CREATE" both give PunchOutSessionMode.Create;
            // the bool result is not used, and the check below decides.
            Enum.TryParse(mode, true, out punchOutSessionMode);
            // Blank text, or a parsed value of None, leaves the session's mode as it was and skips
            // the Save.
            if (mode.IsBlank() ||
                punchOutSessionMode == PunchOutSessionMode.None)
            {
                return PunchOutProviderMessageFactory.CreatePoRequisitionMessage(currentPunchOutSession);
            }

            currentPunchOutSession.PunchOutSessionMode = punchOutSessionMode;
            // Persists the new mode before the message is built from the same session object.
            UnitOfWork.Save();
            return PunchOutProviderMessageFactory.CreatePoRequisitionMessage(currentPunchOutSession);
        }
    }

}
