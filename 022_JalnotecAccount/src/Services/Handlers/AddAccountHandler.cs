/*
 * Creates a new user account as one step in a chain of add-account handlers. Execute checks that a
 * signed-in caller may add users, fills in generated credentials for guests or accounts that need
 * activation, and runs ValidateParameters (email, user name, password, duplicate name, approver).
 * It then builds and inserts a UserProfile and registers the user with the authentication service.
 * From there control splits: an anonymous sign-up goes to FinishAddAccount, which creates a
 * bill-to customer, claims the current cart, saves and opens a session for the new user. A
 * signed-in caller goes to AddAccountForUserAdministration, which sets role and approver and links
 * the user to the caller's current bill-to; both paths call the next handler only on success, and
 * failures return an error result at once.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Handlers.Helpers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Common;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers
{
    [DependencyName("AddAccountHandler")]
    public class AddAccountHandler : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        /// <summary>
        /// The Lazy-wrapped services are resolved only when .Value is first read; for example
        /// EmailService is touched only when the new user subscribes.
        /// </summary>
        protected readonly IAccountHelper AccountHelper;
        protected readonly Lazy<IAuthenticationService> AuthenticationService;
        protected readonly ICartOrderProviderFactory CartOrderProviderFactory;
        protected readonly ICustomerService CustomerService;
        protected readonly Lazy<IEmailService> EmailService;
        protected readonly ISessionService SessionService;
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;
        protected readonly SecuritySettings SecuritySettings;

        public AddAccountHandler(Lazy<IAuthenticationService> authenticationService, Lazy<IEmailService> emailService, ICustomerService customerService, ISessionService sessionService, ICartOrderProviderFactory cartOrderProviderFactory, IAccountHelper accountHelper, Lazy<ICustomerOrderUtilities> customerOrderUtilities, SecuritySettings securitySettings)
        {
            this.AuthenticationService = authenticationService;
            this.EmailService = emailService;
            this.CustomerService = customerService;
            this.SessionService = sessionService;
            this.CartOrderProviderFactory = cartOrderProviderFactory;
            this.AccountHelper = accountHelper;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.SecuritySettings = securitySettings;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override AddAccountResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // Being signed in decides the whole flow: a signed-in caller is adding another user
            // and must hold a permitted role, while an anonymous caller is creating their own
            // account; the flag is reused below for activation status, currency and the final
            // path.
            bool isUserLoggedIn = SiteContext.Current.UserProfile != null;

            if (isUserLoggedIn)
            {
                // If RolesThatCanAddUsers is empty, Any is false and every signed-in caller is
                // refused.
                if (!this.AccountHelper.RolesThatCanAddUsers.Any((role => SiteContext.Current.IsUserInRole(role))))
                {
                    return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
                }
            }

            // Guests supply no credentials, so a GUID becomes the user name, the email is built
            // from it and a password is generated; these values still go through
            // ValidateParameters below.
            if (parameter.IsGuest)
            {
                parameter.UserName = Guid.NewGuid().ToString();
                parameter.Email = parameter.UserName + "@guest.com";
                parameter.Password = this.AuthenticationService.Value.GeneratePassword();
            }

            // Replaces any supplied password with a generated one; it runs after the guest branch,
            // so when both flags are set this second generated password is the one used.
            if (parameter.RequiresActivation)
            {
                parameter.Password = this.AuthenticationService.Value.GeneratePassword();
            }

            // Validation runs on the final values, after the generated credentials above, and any
            // failure ends Execute before anything is created or inserted.
            result = this.ValidateParameters(unitOfWork, parameter, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            IUserProfileRepository userProfileRepository = unitOfWork.GetTypedRepository<IUserProfileRepository>();
            UserProfile userProfile = userProfileRepository.Create();
            userProfile.UserName = parameter.UserName;
            userProfile.Email = parameter.Email;
            userProfile.IsGuest = parameter.IsGuest;
            // Null names become empty strings so the profile does not hold null for them.
            userProfile.FirstName = parameter.FirstName ?? string.Empty;
            userProfile.LastName = parameter.LastName ?? string.Empty;

            // Only self sign-ups start as Pending and take the visitor's current currency; users
            // added by a signed-in caller leave these fields as Create set them.
            if (!isUserLoggedIn)
            {
                // Enum.GetName stores the member name as text, here "Pending".
                userProfile.ActivationStatus = Enum.GetName(typeof(UserActivationStatus), (object) UserActivationStatus.Pending);
            }

            if (!isUserLoggedIn && SiteContext.Current.CurrencyDto != null)
            {
                userProfile.CurrencyId = new Guid?(SiteContext.Current.CurrencyDto.Id);
            }

            // With websites restricted per user, the profile is tied to the website of the current
            // request.
            if (this.SecuritySettings.RestrictUsersToAssignedWebsites)
            {
                userProfile.Websites.Add(unitOfWork.GetRepository<Jalnotec.Data.Entities.Website>().Get((SiteContext.Current.WebsiteDto.Id)));
            }

            // The credential store gets the user name, email and password before the profile row
            // is inserted; the password is passed only here and is not set on the profile.
            this.AuthenticationService.Value.CreateUser(userProfile.UserName, userProfile.Email, parameter.Password);
            userProfileRepository.Insert(userProfile);

            // IsSubscribed is nullable, so comparing with true treats null as not subscribed;
            // result.IsSubscribed below gets the same bool.
            if (parameter.IsSubscribed == true)
            {
                this.EmailService.Value.SubscribeEmailToList("SubscriptionEmail", userProfile.Email, unitOfWork);
            }

            result.UserProfile = userProfile;
            result.IsSubscribed = parameter.IsSubscribed == true;
            // The result carries the plain password, which matters when it was generated above for
            // a guest or an activation account.
            result.Password = parameter.Password;

            if (isUserLoggedIn)
            {
                return this.AddAccountForUserAdministration(unitOfWork, parameter, result, userProfile);
            }

            return this.FinishAddAccount(unitOfWork, parameter, result, userProfile);
        }

        protected virtual AddAccountResult FinishAddAccount(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result, UserProfile userProfile)
        {
            // Keeps the current data-provider configuration so it can be put back after Save; a
            // copy with validation off is used meanwhile.
            IDataProviderConfiguration dataProviderConfiguration = unitOfWork.DataProvider.GetConfiguration();
            unitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(dataProviderConfiguration)
            {
                ValidationEnabled = false
            });

            // Guests get a bill-to with an empty email rather than their made-up guest address.
            AddBillToResult addBillToResult = this.CustomerService.AddBillTo(new AddBillToParameter
                                                                             {
                                                                                 Email = parameter.IsGuest ? string.Empty : parameter.Email,
                                                                                 IsGuest = parameter.IsGuest
                                                                             });
            if (addBillToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, addBillToResult.SubCode, addBillToResult.Message);
            }

            Customer customer = addBillToResult.BillTo;
            // The currency id is set through customer and the currency code through
            // addBillToResult.BillTo, which is the same object.
            if (SiteContext.Current.CurrencyDto != null)
            {
                customer.CurrencyId = new Guid?(SiteContext.Current.CurrencyDto.Id);
                addBillToResult.BillTo.CurrencyCode = SiteContext.Current.CurrencyDto.CurrencyCode;
            }
            // The new customer becomes both bill-to and ship-to on the result.
            userProfile.Customers.Add(customer);
            result.BillTo = customer;
            result.ShipTo = customer;

            // On a restricted website the customer is linked to that website too; this is separate
            // from the per-user RestrictUsersToAssignedWebsites check in Execute.
            if (SiteContext.Current.WebsiteDto.IsRestricted)
            {
                customer.Websites.Add(unitOfWork.GetRepository<Jalnotec.Data.Entities.Website>().Get((SiteContext.Current.WebsiteDto.Id)));
            }

            // A cart already open for this request is handed to the new user and customer, and the
            // order utilities' SetBillTo and SetShipTo are given the same customer right after the
            // direct fields are set.
            CustomerOrder cart = this.CartOrderProviderFactory.GetCartOrderProvider().GetCartOrder();
            if (cart != null)
            {
                cart.InitiatedByUserProfile = userProfile;
                cart.PlacedByUserProfile = userProfile;
                cart.PlacedByUserName = userProfile.UserName;
                cart.Customer = customer;
                this.CustomerOrderUtilities.Value.SetBillTo(cart, cart.Customer);
                cart.ShipTo = customer;
                this.CustomerOrderUtilities.Value.SetShipTo(cart, cart.ShipTo);
            }

            // Save writes the pending profile, customer and cart changes, and only then is the
            // saved configuration put back, so validation stays off for that write.
            unitOfWork.Save();
            unitOfWork.DataProvider.SetConfiguration(dataProviderConfiguration);

            // A session is opened with the user name and plain password, which is why Execute kept
            // any generated password on the parameter; for a guest these are the GUID name and
            // generated password.
            AddSessionResult addSessionResult = this.SessionService.AddSession(new AddSessionParameter(parameter.UserName, parameter.Password));
            if (addSessionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, addSessionResult.SubCode, addSessionResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Path for a signed-in caller adding a user: apply approval, role and approver, then
        /// attach the new user to the caller's current bill-to, which becomes both bill-to and
        /// ship-to on the result; this method itself creates no customer, calls no Save and opens
        /// no session.
        /// </summary>
        protected virtual AddAccountResult AddAccountForUserAdministration(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result, UserProfile userProfile)
        {
            result = (AddAccountResult)this.SetIsApprovedApproverRole(unitOfWork, userProfile, parameter, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            this.AccountHelper.AssignCustomer(userProfile, SiteContext.Current.BillTo);
            result.BillTo = SiteContext.Current.BillTo;
            result.ShipTo = SiteContext.Current.BillTo;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Compares the requested approver, role and approval flag with the profile and changes it
        /// only when one differs; the else-if chain stops at the first difference. Example:
        /// Approver blank, Role equal to the current role ignoring case, IsApproved true and
        /// IsDeactivated false give no change, and result comes back untouched.
        /// </summary>
        protected virtual ResultBase SetIsApprovedApproverRole(IUnitOfWork unitOfWork, UserProfile userProfile, AccountParameterBase parameter, ResultBase result)
        {
            string currentRoleName = this.AccountHelper.GetRoleName(userProfile);

            bool isUpdateNeeded = false;

            // Check if approval status or approver was updated
            if (!parameter.Approver.IsBlank() && (userProfile.ApproverUserProfile == null || !parameter.Approver.EqualsIgnoreCase(userProfile.ApproverUserProfile.UserName)))
            {
                isUpdateNeeded = true;
            }
            else if (!(parameter.Role.IsBlank() || parameter.Role.EqualsIgnoreCase(currentRoleName)))
            {
                isUpdateNeeded = true;
            }
            else if (parameter.IsApproved != null && !parameter.IsApproved.Value.Equals(!userProfile.IsDeactivated))
            {
                isUpdateNeeded = true;
            }

            if (!isUpdateNeeded)
            {
                return result;
            }

            // IsApproved null gives !null, which is null, so ?? false leaves the user active;
            // IsApproved false gives true and deactivates the user.
            userProfile.IsDeactivated = !parameter.IsApproved ?? false;

            // A blank role means the current role is used for the approver check below.
            string roleName = parameter.Role.IsBlank() ? currentRoleName : parameter.Role;

            // The approver is looked up and assigned only when the effective role needs one and a
            // name was given, and only if it differs from the approver already set.
            if (this.AccountHelper.RolesThatRequireApprover.Any(x => x.EqualsIgnoreCase(roleName)) && !parameter.Approver.IsBlank())
            {
                if (userProfile.ApproverUserProfile == null || !parameter.Approver.EqualsIgnoreCase(userProfile.ApproverUserProfile.UserName))
                {
                    userProfile.ApproverUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.Approver);
                }
            }

            this.AccountHelper.SetRole(parameter.Role, userProfile);

            return result;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns at the first failure: email, user name
        /// format, password strength, an existing profile with the same user name, then approver
        /// rules; each check returns the passed-in result unchanged on success.
        /// </summary>
        protected AddAccountResult ValidateParameters(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            result = (AddAccountResult)this.ValidateEmail(unitOfWork, parameter.Email, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            result = (AddAccountResult)this.ValidateUserName(unitOfWork, parameter.UserName, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            if (!AuthenticationService.Value.IsValidPassword(parameter.Password))
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.PasswordDoesNotMeetRequirements, MessageProvider.Current.ChangePasswordInfo_Password_Not_Meet_Requirements);
            }
            if (unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByNaturalKey((parameter.UserName)) != null)
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.UserNameExists, MessageProvider.Current.CreateNewAccountInfo_UserName_AlreadyExists);
            }

            return this.ValidateApprover(unitOfWork, parameter, result);
        }

        protected virtual ResultBase ValidateEmail(IUnitOfWork unitOfWork, string email, ResultBase result)
        {
            if (!RegularExpressionLibrary.IsValidEmail(email))
            {
                return this.CreateErrorServiceResult<ResultBase>(result, SubCode.ValidationError, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            // Uniqueness is checked against all profiles only when the authentication service
            // requires unique emails.
            if (this.AuthenticationService.Value.RequiresUniqueEmail())
            {
                if (unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Any(o => o.Email.Equals(email)))
                {
                    return this.CreateErrorServiceResult<ResultBase>(result, SubCode.EmailExists, MessageProvider.Current.CreateNewAccountInfo_EmailAddress_AlreadyExists);
                }
            }

            return result;
        }

        protected virtual ResultBase ValidateUserName(IUnitOfWork unitOfWork, string userName, ResultBase result)
        {
            // The alphanumeric rule applies only when the authentication service asks for it;
            // otherwise any user name passes here.
            if (this.AuthenticationService.Value.AllowOnlyAlphanumericUserNames() && !RegularExpressionLibrary.IsOnlyAlphanumeric(userName))
            {
                return this.CreateErrorServiceResult<ResultBase>(result, SubCode.UserNameMustBeAlphanumeric, MessageProvider.Current.CreateNewAccountInfo_UserName_AllowOnlyAlphanumericUserNames);
            }

            return result;
        }

        protected virtual AddAccountResult ValidateApprover(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            // Only signed-in callers are checked here; for anonymous sign-ups the approver rules
            // are skipped.
            if (SiteContext.Current.UserProfile == null)
            {
                return result;
            }

            // This uses RolesThatCanUpdateUsers while Execute checked RolesThatCanAddUsers, so a
            // signed-in caller must pass both lists.
            if (!this.AccountHelper.RolesThatCanUpdateUsers.Any(role => SiteContext.Current.IsUserInRole(role)))
            {
                return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // For a role that needs an approver, the approver must be named, must exist and must
            // hold a role in RolesThatCanBeApprovers; the role is matched ignoring case here, but
            // approver roles are matched with Contains below.
            if (this.AccountHelper.RolesThatRequireApprover.Any(x => x.EqualsIgnoreCase(parameter.Role)))
            {
                if (parameter.Approver.IsBlank())
                {
                    return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.ApproverRoleRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
                }

                UserProfile approverProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.Approver);
                if (approverProfile == null)
                {
                    return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Approver"));
                }

                if (!this.AccountHelper.GetRoles(approverProfile).Any(role => this.AccountHelper.RolesThatCanBeApprovers.Contains(role)))
                {
                    return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.ApproverRoleRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
                }
            }

            return result;
        }
    }
}
