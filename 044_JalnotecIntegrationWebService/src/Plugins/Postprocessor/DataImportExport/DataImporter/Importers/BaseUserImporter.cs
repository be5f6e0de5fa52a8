/*
 * Imports user rows from an integration job and keeps the identity store in step with each
 * imported user profile. GetProperties takes the Password and Roles columns out before the base
 * class maps the remaining columns, then returns them together with the mapped ones so
 * ProcessEntitySpecificProperties can read them. That method finds or creates the identity user,
 * updates its email and password, and assigns roles that already exist, then drops Password and
 * Roles from the properties. After insert, ProcessPostInsertEntity either sends an activation
 * email or marks the profile activated when it qualifies. Whether to send the email is looked up
 * once per importer instance and then cached.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Jalnotec.Account.Emails;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Security;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Jalnotec.IdentityServer.Options;
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.EntityFramework;
    using IdentityDbContext = Jalnotec.IdentityServer.AspNetIdentity.IdentityDbContext;

    public abstract class BaseUserImporter : DefaultImporter
    {
        protected readonly IAccountActivationEmail AccountActivationEmail;
        protected readonly IWebsiteUtilities WebsiteUtilities;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly SecuritySettings SecuritySettings;
        protected readonly IConnectionStringProvider ConnectionStringProvider;
        /// <summary>
        /// Null until ShouldSendActivationEmail first runs; after that it holds the job parameter
        /// result for this importer instance.
        /// </summary>
        private bool? sendActivationEmail;

        protected BaseUserImporter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionHelper entityDefinitionHelper,
            IEntityValidator entityValidator,
            IDataContentHelper dataContentHelper,
            IAccountActivationEmail accountActivationEmail,
            IWebsiteUtilities websiteUtilities,
            IAuthenticationService authenticationService,
            SecuritySettings securitySettings,
            IConnectionStringProvider connectionStringProvider)
            : base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper)
        {
            this.AccountActivationEmail = accountActivationEmail;
            this.WebsiteUtilities = websiteUtilities;
            this.AuthenticationService = authenticationService;
            this.SecuritySettings = securitySettings;
            this.ConnectionStringProvider = connectionStringProvider;
        }

        /// <summary>
        /// Password and Roles are checked and applied against the identity store in
        /// ProcessEntitySpecificProperties, so entity validation must not reject them.
        /// </summary>
        public override IEnumerable<string> GetColumnsToSkipValidation()
        {
            var columns = base.GetColumnsToSkipValidation().ToList();
            columns.Add("Password");
            columns.Add("Roles");
            return columns;
        }

        /// <summary>
        /// Virtual so a derived importer can change which columns are taken out before base
        /// mapping.
        /// </summary>
        protected virtual string[] PropertiesToRemove => new[] { "Password", "Roles" };

        protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            // Matching ignores case, so a "password" header is caught too; ToArray copies the
            // matches before the source dictionary is changed.
            var propertiesToRemove =
                spreadsheetProperties.Where(o => this.PropertiesToRemove.Any(p => p.EqualsIgnoreCase(o.Key))).ToArray();

            this.RemovePropertiesFromCollection(propertiesToRemove, spreadsheetProperties);

            // The removed entries keep their spreadsheet keys and values, so later lookups by
            // "Password" and "Roles" still find them.
            var newProperties = propertiesToRemove.ToDictionary(property => property.Key, property => property.Value);

            foreach (var property in base.GetProperties(entityName, spreadsheetProperties))
            {
                newProperties.Add(property.Key, property.Value);
            }

            return newProperties;
        }

        protected override void ProcessEntitySpecificProperties(Dictionary<string, string> properties, IBusinessObject storedEntity)
        {
            // A UserProfile job uses storefront security options; any other export object uses
            // console options.
            var securityOptionsType = this.IntegrationJob.ExportObject.EqualsIgnoreCase("UserProfile") ? SecurityOptionsType.StoreFront : SecurityOptionsType.Console;
            // A new context and user manager are created for each entity and disposed once it is
            // processed.
            using (var identityDbContext = new IdentityDbContext(this.ConnectionStringProvider.ConnectionStringName))
            using (var userManager = new IdentityUserManager(new IdentityUserStore(identityDbContext), securityOptionsType))
            {
                string loweredUserName;
                // First throws if there is no UserName column, so every row must carry one.
                var properUserName = properties.First(o => o.Key.EqualsIgnoreCase("UserName")).Value;
                var email = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(nameof(UserProfile.Email))).Value;
                // Admin users get the prefix on the spreadsheet name, the stored name and the
                // email, so lookups and any new identity user use the prefixed forms.
                if (storedEntity is AdminUserProfile adminUser)
                {
                    properUserName = AdminUserNameHelper.AddPrefix(properUserName);
                    loweredUserName = AdminUserNameHelper.AddPrefix(adminUser.UserName);
                    email = AdminUserNameHelper.AddPrefix(email);
                }
                else
                {
                    // Null when the stored entity is not a UserProfile, which skips the second
                    // lookup below.
                    loweredUserName = (storedEntity as Jalnotec.Data.Entities.UserProfile)?.UserName;
                }

                var password = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Password")).Value;
                // The value is split on commas, dropping empty pieces and trimming the rest, so
                // "Admin, Buyer," gives "Admin" and "Buyer". The sequence is evaluated lazily in
                // the role loop.
                var roles = properties
                    .FirstOrDefault(o => o.Key.EqualsIgnoreCase("Roles"))
                    .Value?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(o => o.Trim());

                // The spreadsheet name is tried first and the stored name second, so an identity
                // user is still found when the imported name differs from the stored one.
                var identityUser = userManager.FindByName(properUserName) ?? (loweredUserName.IsNotBlank() ? userManager.FindByName(loweredUserName) : null);
                if (identityUser is not null)
                {
                    // A blank email leaves the existing identity email unchanged.
                    if (!email.IsBlank())
                    {
                        identityUser.Email = email;
                        userManager.Update(identityUser);
                    }

                    if (!password.IsBlank())
                    {
                        var userId = identityUser.Id;
                        // Removing before adding replaces any existing password with the imported
                        // one.
                        userManager.RemovePassword(userId);
                        userManager.AddPassword(userId, password);
                    }
                }
                else
                {
                    // A new user with no password gets a generated one and must change it; the
                    // imported isPasswordChangeRequired entry is dropped so it does not override
                    // the flag set here.
                    if (password.IsBlank())
                    {
                        password = this.AuthenticationService.GeneratePassword();
                        ((IUserProfile)storedEntity).IsPasswordChangeRequired = true;
                        properties.Remove("isPasswordChangeRequired");
                    }

                    // Both supplied and generated passwords must pass the complexity check;
                    // otherwise the row fails with a DataException.
                    if (this.AuthenticationService.IsValidPassword(password))
                    {
                        identityUser = new IdentityUser(properUserName)
                        {
                            Email = email,
                        };

                        userManager.Create(identityUser, password);
                    }
                    else
                    {
                        throw new DataException("Password does not meet complexity requirements.");
                    }
                }

                // The password is removed whichever branch ran, so it is not carried into later
                // property handling.
                properties.Remove("Password");

                if (roles != null)
                {
                    foreach (var role in roles)
                    {
                        // Roles must already exist; the first missing one throws and stops
                        // processing the rest of the list.
                        if (identityDbContext.Roles.Any(r => r.Name.Equals(role)))
                        {
                            var userId = identityUser.Id;
                            // Checking membership first keeps a repeated role in the column from
                            // being added twice.
                            if (!userManager.IsInRole(userId, role))
                            {
                                userManager.AddToRole(userId, role);
                            }
                        }
                        else
                        {
                            throw new DataException($"{role} does not exist.  Please create role before assigning to users.");
                        }
                    }
                }

                properties.Remove("Roles");
                // Commits the changes tracked by the identity context before it is disposed.
                identityDbContext.SaveChanges();
            }
        }

        protected override void ProcessPostInsertEntity(IBusinessObject storedEntity, bool validateOnly = false)
        {
            // The email goes out only when the job enables it and this is not a validation-only
            // run; otherwise activation is decided by CanUserProfileBeActivated.
            if (this.ShouldSendActivationEmail() && !validateOnly)
            {
                var websiteId = this.GetWebsiteId(storedEntity as IUserProfile);
                if (!websiteId.HasValue)
                {
                    // An activation email needs a website to build its link, so a missing id stops
                    // the import.
                    throw new InvalidOperationException("There was no value for the WebsiteId");
                }

                var website = this.UnitOfWork.GetRepository<Website>().Get(websiteId.Value);
                // Empty path arguments give the website's base URI on its default domain, which is
                // passed to the email.
                var websiteUri = this.WebsiteUtilities.GenerateUriWithDefaultDomain(website, "", "").ToString();

                this.AccountActivationEmail.Send(storedEntity as IUserProfile, websiteUri, websiteId);

                // Change detection runs explicitly so that entity changes made while sending are
                // included in the save.
                this.UnitOfWork.DataProvider.DetectChanges();
                this.UnitOfWork.Save();
            }
            else
            {
                if (this.CanUserProfileBeActivated(storedEntity as IUserProfile))
                {
                    (storedEntity as IUserProfile).ActivationStatus = UserActivationStatus.Activated.ToString();
                    this.UnitOfWork.Save();
                }
            }
        }

        /// <summary>
        /// Returns the job's website by default; derived importers can choose one per user profile.
        /// </summary>
        protected virtual Guid? GetWebsiteId(IUserProfile userProfile)
        {
            return this.IntegrationJob.WebsiteId;
        }

        /// <summary>
        /// A profile that must change its password is never activated here, and admin profiles
        /// always are. Other profiles need at least one customer, and when
        /// RestrictUsersToAssignedWebsites is on, at least one website; for example, one customer
        /// and no websites with the restriction on gives false.
        /// </summary>
        protected virtual bool CanUserProfileBeActivated(IUserProfile userProfile)
        {
            if (userProfile.IsPasswordChangeRequired)
            {
                return false;
            }

            if (userProfile is AdminUserProfile)
            {
                return true;
            }

            return (userProfile as UserProfile).Customers.Any()
                   && (!this.SecuritySettings.RestrictUsersToAssignedWebsites || (userProfile as UserProfile).Websites.Any());
        }

        protected bool ShouldSendActivationEmail()
        {
            if (this.sendActivationEmail.HasValue)
            {
                return this.sendActivationEmail.Value;
            }

            // True only when this job has a parameter named SendActivationEmail whose value is
            // exactly "true". The result is cached, so later parameter changes are not seen by
            // this instance.
            this.sendActivationEmail = this.UnitOfWork.GetRepository<IntegrationJobParameter>().GetTableAsNoTracking()
                .Any(o => o.IntegrationJobId == this.IntegrationJob.Id && o.Value == "true" &&
                          o.JobDefinitionParameter.Name == "SendActivationEmail");
            return this.sendActivationEmail.Value;
        }
    }
}
