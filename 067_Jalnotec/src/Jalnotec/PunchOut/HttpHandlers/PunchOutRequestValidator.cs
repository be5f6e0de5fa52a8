/*
 * Decides whether punch-out credentials are acceptable and, when they are, signs in the buyer's
 * user. The sender account must authenticate with the secret word. The sender and buyer profiles
 * must both exist, be unlocked and hold the PunchOut role. For a PunchOutSession the operation
 * mode must also be known. Failure reasons are gathered into one message returned with the outcome
 * and the buyer's profile.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.PunchOut;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutRequestValidator : IPunchOutRequestValidator, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutRequestValidator(IUnitOfWorkFactory unitOfWorkFactory, IAuthenticationService authenticationService, IArgumentContract argumentContract)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWork")
                .AssertNotNull(authenticationService, "securityProvider");

            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.AuthenticationService = authenticationService;
        }

        public virtual PunchOutValidationResult ValidateRequest(IPunchOutValidatable punchOutCredentials)
        {
            this.ArgumentContract.AssertNotNull(punchOutCredentials, "punchOutCredentials");

            var messages = new List<string>();
            var userProfileRepository = this.UnitOfWork.GetRepository<UserProfile>();
            // userProfile is the account named by FromIdentity, the user who is signed in on
            // success. punchOutUser is the account named by SenderIdentity, whose password is
            // SecretWord. Duplicate user names resolve to the first row returned.
            var userProfile = userProfileRepository.GetTable().FirstOrDefault(x => x.UserName == punchOutCredentials.FromIdentity);
            var punchOutUser = userProfileRepository.GetTable().FirstOrDefault(x => x.UserName == punchOutCredentials.SenderIdentity);
            // && short-circuits, so a missing profile stops evaluation before its UserName is
            // read. ValidateUser runs only for a sender that exists and is not locked out.
            var isValid = punchOutUser != null
                          && !this.AuthenticationService.IsLockedOut(punchOutUser.UserName)
                          && this.AuthenticationService.ValidateUser(punchOutCredentials.SenderIdentity, punchOutCredentials.SecretWord)
                          && this.AuthenticationService.IsUserInRole(punchOutUser.UserName, "PunchOut")
                          && userProfile != null
                          && !this.AuthenticationService.IsLockedOut(userProfile.UserName)
                          && this.AuthenticationService.IsUserInRole(userProfile.UserName, "PunchOut");

            if (!isValid)
            {
                messages.Add("PunchOut Credentials are not valid");
            }

            // Only a PunchOutSession instance gets the mode check; other IPunchOutValidatable
            // types skip it.
            var punchOutSession = punchOutCredentials as PunchOutSession;
            if (punchOutSession != null)
            {
                isValid = isValid && punchOutSession.PunchOutSessionMode != PunchOutSessionMode.Unknown.ToString();
                if (punchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Unknown.ToString()))
                {
                    messages.Add("Punchout Setup Request Operation is invalid");
                }
            }

            // Authentication happens only after every check has passed, and always as
            // FromIdentity, never as the sender.
            if (isValid)
            {
                this.AuthenticationService.SetUserAsAuthenticated(punchOutCredentials.FromIdentity);
            }

            // Messages are joined with spaces. When both checks fail the text is "PunchOut
            // Credentials are not valid Punchout Setup Request Operation is invalid"; a valid
            // request gives an empty string. UserProfile is filled in even when the result is
            // invalid.
            return new PunchOutValidationResult
                {
                    IsValid = isValid,
                    Message = string.Join(" ", messages),
                    UserProfile = userProfile
                };
        }
    }
}
