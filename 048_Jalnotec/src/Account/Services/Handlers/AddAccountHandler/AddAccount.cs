/*
 * Validates and creates a new user account as one step of the AddAccount handler chain. It rejects
 * a user name or email that contains a curly brace, builds a user profile from the parameter, and
 * resolves the optional default warehouse. It then asks the authentication service to create the
 * login, and only after that succeeds does it insert the profile. On success it stores the profile
 * and password on the result and passes control to the next handler; each failure returns an error
 * result without calling further handlers.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    [DependencyName("AddAccount")]
    public sealed class AddAccount : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly IAuthenticationService authenticationService;

        public AddAccount(IAuthenticationService authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        /// <summary>
        /// Order value among the AddAccount handlers: ValidatePassword uses 1000 and
        /// SetAdditionalValues uses 1200, and the latter reads the UserProfile set here.
        /// </summary>
        public override int Order => 1100;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // The brace check runs only when both user name and email are non-null; if either is
            // null, neither value is checked. Example: a user name of "a{b" returns
            // IllegalCommand.
            if (parameter.UserName != null && parameter.Email != null){
                string[] checkedFor = {"{", "}"};
                foreach(string diff in checkedFor){
                    if (parameter.UserName.Contains(diff) || parameter.Email.Contains(diff))
                        return this.CreateErrorServiceResult(result, SubCode.IllegalCommand,"One or more of your inputs contains illegal characters.");
                }
            }
            var userProfileRepository = unitOfWork.GetTypedRepository<IUserProfileRepository>();
            var userProfile = userProfileRepository.Create();
            {
                userProfile.UserName = parameter.UserName;
                userProfile.Email = parameter.Email;
                userProfile.IsGuest = parameter.IsGuest;
                // Optional text fields are stored as empty strings rather than null.
                userProfile.FirstName = parameter.FirstName ?? string.Empty;
                userProfile.LastName = parameter.LastName ?? string.Empty;
                userProfile.DefaultFulfillmentMethod = parameter.DefaultFulfillmentMethod ?? string.Empty;
                userProfile.DefaultWarehouseId = parameter.DefaultWarehouseId;

                if (parameter.DefaultWarehouseId.HasValue)
                {
                    // A warehouse id that does not resolve stops the handler with DataNotFound
                    // before any login is created.
                    var warehouse = unitOfWork.GetRepository<Warehouse>().Get(parameter.DefaultWarehouseId.Value);
                    if (warehouse == null)
                        return this.CreateErrorServiceResult(result, SubCode.DataNotFound, string.Format(MessageProvider.Current.Not_Found, "Default Warehouse"));

                    userProfile.DefaultWarehouse = warehouse;
                }
            }
            // CreateUser signals failure by returning a non-blank string, and that string becomes
            // the error message under UniqueUserNameEmail.
            var userName = this.authenticationService.CreateUser(userProfile.UserName, userProfile.Email, parameter.Password);

            if (userName.IsNotBlank())
                return this.CreateErrorServiceResult(result, SubCode.UniqueUserNameEmail, userName);

            // The profile is inserted only once CreateUser has reported no error.
            userProfileRepository.Insert(userProfile);
            result.UserProfile = userProfile;
            result.Password = parameter.Password;
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
