/*
 * An importer registered as "UserProfile" that extends the base user importer. While a row is
 * processed, it links the customers listed in Collection.CustomerId columns and syncs the email's
 * membership in the "SubscriptionEmail" list with the IsSubscribed column. Both kinds of column
 * are then stripped from the property dictionary. For newly added profiles that will get an
 * activation email, validation requires a customer and an active website, and the first active
 * website supplies the website id.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
	using System.Collections.Generic;
	using System.Linq;
	using Jalnotec.Account.Emails;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Plugins.Emails;
	using Jalnotec.Core.Interfaces.Plugins.Security;
	using Jalnotec.Core.Interfaces.Providers;
	using Jalnotec.Core.Plugins.EntityUtilities;
	using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Entities.Dtos.Interfaces;
	using Jalnotec.Data.Interfaces;
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

	[DependencyName("UserProfile")]
	public class UserProfileImporter : BaseUserImporter
	{
		protected readonly IUserProfileUtilities UserProfileUtilities;
		protected readonly IEmailService EmailService;

		public UserProfileImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, IEntityValidator entityValidator, IDataContentHelper dataContentHelper, IAccountActivationEmail accountActivationEmail, IUserProfileUtilities userProfileUtilities, IEmailService emailService, IWebsiteUtilities websiteUtilities, IAuthenticationService authenticationService, SecuritySettings securitySettings, IConnectionStringProvider connectionStringProvider)
			: base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper, accountActivationEmail, websiteUtilities, authenticationService, securitySettings, connectionStringProvider)
		{
			this.UserProfileUtilities = userProfileUtilities;
			this.EmailService = emailService;
		}

		protected override string[] PropertiesToRemove
		{
			get
			{
				// Adds IsSubscribed to the base list of removed properties.
				return base.PropertiesToRemove.Concat(new[] { "IsSubscribed" }).ToArray();
			}
		}

		public override IEnumerable<string> GetColumnsToSkipValidation()
		{
			// Copies the base list before adding IsSubscribed, so the base result is not changed.
			var columnsToSkipValidation = base.GetColumnsToSkipValidation().ToList();
			columnsToSkipValidation.Add("IsSubscribed");
			return columnsToSkipValidation;
		}

		protected override void ProcessEntitySpecificProperties(Dictionary<string, string> properties, IBusinessObject storedEntity)
		{
			// The base processing runs first, and the entity-specific columns are handled
			// afterwards.
			base.ProcessEntitySpecificProperties(properties, storedEntity);

			var userProfile = storedEntity as UserProfile;
			var customerRepository = UnitOfWork.GetRepository<Customer>();
			// ToArray takes a snapshot because the loop removes keys from the same dictionary.
			// Enumerating the live dictionary while removing would throw.
			foreach (var customerProperty in properties.Where(o => o.Key.StartsWith("Collection.CustomerId", System.StringComparison.OrdinalIgnoreCase)).ToArray())
			{
				var customer = customerRepository.Get(customerProperty.Value);
				// Skips unknown ids and customers that are already linked, so nothing is
				// duplicated. The column is removed either way.
				if (customer != null && !userProfile.Customers.Contains(customer))
				{
					userProfile.Customers.Add(customer);
				}

				properties.Remove(customerProperty.Key);
			}

			// Only the value "1" counts as subscribed, ignoring case. When the value is something
			// else, SetIsSubscribed removes an existing subscription.
			var isSubscribed = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("IsSubscribed")).Value.EqualsIgnoreCase("1");
			var email = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Email")).Value;
			// The subscription state is left alone when the row has no email.
			if (!string.IsNullOrEmpty(email))
			{
				this.SetIsSubscribed(email, isSubscribed);
			}

			properties.Remove("IsSubscribed");
		}

		protected virtual void SetIsSubscribed(string email, bool isSubscribed)
		{
			// The list changes only when the current state differs from the requested one:
			// subscribe when it is wanted and missing, unsubscribe when it exists and is not
			// wanted.
			var isAlreadySubscribed = EmailService.IsEmailSubscribedToList("SubscriptionEmail", email, UnitOfWork);
			if (!isAlreadySubscribed && isSubscribed)
			{
				EmailService.SubscribeEmailToList("SubscriptionEmail", email, UnitOfWork);
			}

			if (isAlreadySubscribed && !isSubscribed)
			{
				EmailService.UnsubscribeEmailFromList("SubscriptionEmail", email, UnitOfWork);
			}
		}

		/// <summary>
		/// An internal wrapper that lets code in the same assembly call the protected validation
		/// step.
		/// </summary>
		internal void RunProcessValidateRecord(Dictionary<string, string> validationResults, IBusinessObject storedEntity, bool isAdded)
		{
			this.ProcessValidateRecord(validationResults, storedEntity, isAdded);
		}

		protected override void ProcessValidateRecord(Dictionary<string, string> validationResults, IBusinessObject storedEntity, bool isAdded)
		{
			var userProfile = storedEntity as UserProfile;
			// Only newly added profiles are checked, and only when an activation email is to be
			// sent.
			if (userProfile != null && isAdded && this.ShouldSendActivationEmail())
			{
				if (!userProfile.Customers.Any())
				{
					validationResults.Add("Customers", "Customer must be assigned when send activation email option = yes");
				}

				if (!userProfile.Websites.Any(o => o.IsActive))
				{
					validationResults.Add("Websites", "Website must be assigned when send activation email option = yes");
				}
			}
		}

		protected override System.Guid? GetWebsiteId(IUserProfile userProfile)
		{
			var doProfile = userProfile as UserProfile;
			// Returns null when the profile is not a UserProfile or none of its websites is
			// active.
			return doProfile?.Websites.FirstOrDefault(o => o.IsActive)?.Id;
		}

		protected override bool CanUserProfileBeActivated(IUserProfile userProfile)
		{
			// Activation requires both the base conditions and the activation-email option.
			if (!base.CanUserProfileBeActivated(userProfile))
			{
				return false;
			}

			return this.ShouldSendActivationEmail();
		}
	}
}
