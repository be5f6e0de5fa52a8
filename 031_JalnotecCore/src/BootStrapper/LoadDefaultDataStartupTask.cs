/*
 * Seeds reference data at startup under a named lock: system lists and their values, rule types
 * with their criteria options, three initial segments, search defaults and application messages.
 * Most helpers look a record up by name or natural key and insert it only when it is missing, so
 * running on each startup adds new entries without copying old ones. Some existing descriptions
 * are filled in, but only when they are blank. All inserts and edits go through one unit of work
 * and are written by a single Save at the end of Run. The lock is released in finally after the
 * seeding steps, even if one throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Http;

using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Utilities;
using Jalnotec.Data.Entities;

using Microsoft.Extensions.DependencyInjection;

using Owin;

namespace Jalnotec.Core.BootStrapper
{
    [BootStrapperOrder(10)]
    public class LoadDefaultDataStartupTask : IStartupTask, IMultiInstanceDependency
    {
        /// <summary>
        /// Taken once from the factory when the task is constructed. Every seeding method uses this
        /// same unit of work, so the one Save in Run commits everything they inserted or changed.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        /// <summary>
        /// Handed to DefaultMessageProvider and also read from when GetApplicationMessages builds
        /// message descriptions.
        /// </summary>
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        /// <summary>
        /// Used to resolve ISearchDefaultDataLoader only when Run executes. A missing registration
        /// therefore turns into a logged warning rather than a failure when the task is
        /// constructed.
        /// </summary>
        private readonly IServiceProvider serviceProvider;

        public LoadDefaultDataStartupTask(IUnitOfWorkFactory unitOfWorkFactory, IPerRequestCacheManager perRequestCacheManager, IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.PerRequestCacheManager = perRequestCacheManager;
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            var lockUtilities = DependencyLocator.Current.GetInstance<ILockUtilities>();
            // Takes a lock named after this class, so separate startups do not seed at the same
            // time. The same name is used to delete it in the finally block.
            lockUtilities.TryEnter(nameof(LoadDefaultDataStartupTask), TimeSpan.FromMinutes(5), 30);

            try
            {
                // Order matters here. System lists exist before their descriptions are backfilled.
                // Rule types come before the segments, because CreateInitialSegments is handed the
                // Authenticated option made inside CreateStandardRuleTypes.
                this.CreateStandardSystemLists();
                this.EnsureStandardSystemListsHaveDescriptions();
                this.CreateStandardRuleTypes();
                try
                {
                    // GetRequiredService throws when nothing is registered. The two catches below
                    // turn that case into a warning, so the messages step and the Save still run.
                    var defaultDataLoader = this.serviceProvider.GetRequiredService<ISearchDefaultDataLoader>();
                    defaultDataLoader.LoadDefaultData(this.UnitOfWork);
                }
                catch (ActivationException activationException)
                {
                    LogHelper.For(this).Warn("Failure finding type for ISearchDefaultDataLoader, unable to load default data.\n", activationException);
                }
                catch (InvalidOperationException invalidOperationException) when (this.serviceProvider.GetService<ISearchDefaultDataLoader>() == null)
                {
                    // An InvalidOperationException counts as a missing registration only when
                    // GetService also returns null. Any other such exception, for example one
                    // thrown by the loader itself, leaves Run without saving, and finally still
                    // releases the lock.
                    LogHelper.For(this).Warn("Failure finding type for ISearchDefaultDataLoader, unable to load default data.\n", invalidOperationException);
                }
                this.AddApplicationMessages();

                // Save all changes to the database
                this.UnitOfWork.Save();
            }
            finally
            {
                // Deletes the lock by the same name used in TryEnter, whether the steps above
                // finished or threw.
                lockUtilities.DeleteSemaphore(nameof(LoadDefaultDataStartupTask));
            }
        }

        private void EnsureStandardSystemListsHaveDescriptions()
        {
            // Only the TranslationSource list is backfilled; other lists keep blank descriptions.
            // When no list with that name is found, the method returns without change.
            var systemLists = this.UnitOfWork.GetRepository<SystemList>().GetTable().FirstOrDefault(o => o.Name == "TranslationSource")?.Values;

            if (systemLists == null)
            {
                return;
            }

            foreach (var value in systemLists)
            {
                // A value with a blank description takes its name: a value named 'Label' with an
                // empty description ends up with 'Label'.
                if (string.IsNullOrWhiteSpace(value.Description))
                {
                    value.Description = value.Name;
                }
            }
        }

        /// <summary>
        /// Each list is fetched or inserted by name, and each value is added only if its name is
        /// not already in the list, so reruns keep existing lists and values. RmaReasonCode and PII
        /// Region are created with no values. PII Region also gets an AdditionalInfo label.
        /// </summary>
        private void CreateStandardSystemLists()
        {
            // TranslationSource
            var translationSourceSystemList = this.CreateSystemList("TranslationSource", "Available Translation Source Values");
            this.AddValueToSystemList(translationSourceSystemList, "Label", "Label");
            this.AddValueToSystemList(translationSourceSystemList, "Attribute", "Attribute Type");
            this.AddValueToSystemList(translationSourceSystemList, "AttributeValue", "Attribute Value");
            this.AddValueToSystemList(translationSourceSystemList, "PaymentMethod", "Payment Method");
            this.AddValueToSystemList(translationSourceSystemList, "Role", "Role");
            this.AddValueToSystemList(translationSourceSystemList, "StyleTrait", "Variant Trait");
            this.AddValueToSystemList(translationSourceSystemList, "StyleTraitValue", "Variant Trait Value");
            this.AddValueToSystemList(translationSourceSystemList, "UnitOfMeasure", "Unit of Measure");
            this.AddValueToSystemList(translationSourceSystemList, "General", "General");

            // Segment
            var segmentSystemList = this.CreateSystemList("Segment", "Available Segments");
            this.AddValueToSystemList(segmentSystemList, "Default", "Default Segment");

            // DeviceType
            var deviceTypeSystemList = this.CreateSystemList("DeviceType", "Available Device Types (Desktop is the default blank Device Type)");
            this.AddValueToSystemList(deviceTypeSystemList, "Default", "Desktop is the Default device");
            // A value given no description is stored with an empty string. A later call for the
            // same name with a non-blank description can still fill it in.
            this.AddValueToSystemList(deviceTypeSystemList, "Tablet");
            this.AddValueToSystemList(deviceTypeSystemList, "Phone");

            // GlobalSynonymType
            var globalSynonymTypeSystemList = this.CreateSystemList("GlobalSynonymType", "Available Global Synonym Types");
            this.AddValueToSystemList(globalSynonymTypeSystemList, "UnitOfMeasure");
            this.AddValueToSystemList(globalSynonymTypeSystemList, "Currency");

            // RmaReasonCode
            this.CreateSystemList("RmaReasonCode", "Available Rma Reason Codes");

            // PII Region
            this.CreateSystemList("PII Region", "Regions set identify which region(s) are subject restricted access of PII information.  Only regions that HAVE the restrictions in place should be set up and used.", "IsRestricted (Y/N)");
        }

        private SystemList CreateSystemList(string name, string description, string additionalInfo = "")
        {
            IRepository<SystemList> systemListRepository = UnitOfWork.GetRepository<SystemList>();
            // The name must match exactly. When a list is found, the description and
            // additionalInfo passed in are ignored, so changing them here does not alter a list
            // that already exists.
            SystemList systemList = systemListRepository.GetTable().FirstOrDefault(o => o.Name == name);
            if (systemList == null)
            {
                systemList = new SystemList
                {
                    Name = name,
                    Description = description,
                    AdditionalInfo = additionalInfo
                };
                systemListRepository.Insert(systemList);
            }

            return systemList;
        }

        private void AddValueToSystemList(SystemList systemList, string name, string description = "")
        {
            // Matches by name within the list's Values collection. An existing value keeps its
            // description unless that is blank and a non-blank one is passed. For example, a
            // stored 'Tablet' with '' plus a call with 'Tablet device' fills it in, while a call
            // with '' changes nothing.
            SystemListValue systemListValue = systemList.Values.FirstOrDefault(o => o.Name == name);
            if (systemListValue == null)
            {
                systemList.Values.Add(
                    new SystemListValue
                    {
                        Name = name,
                        Description = description
                    });
            }
            else if (!string.IsNullOrWhiteSpace(description) && string.IsNullOrWhiteSpace(systemListValue.Description))
            {
                systemListValue.Description = description;
            }
        }

        /// <summary>
        /// Options are looked up by rule type id, criteria type and criteria object, so each pair
        /// of criteria type and object can appear once per rule type. CriteriaProperty, Description
        /// and ValueType are set only when an option is first inserted.
        /// </summary>
        private void CreateStandardRuleTypes()
        {
            // Category Rules
            RuleType categoryRules = this.CreateRuleType("Category");
            this.AddRuleTypeOptionToRuleType(categoryRules, "Object", "Product", "All Properties", "Product Fields");
            this.AddRuleTypeOptionToRuleType(categoryRules, "CustomProperty", "Product", "All Properties", "Product Custom Properties");

            // Persona Rules
            RuleType personaRules = this.CreateRuleType("Segment");
            this.AddRuleTypeOptionToRuleType(personaRules, "Object", "Customer", "All Properties", "Customer Fields");
            this.AddRuleTypeOptionToRuleType(personaRules, "CustomProperty", "Customer", "All Properties", "Customer Custom Properties");
            this.AddRuleTypeOptionToRuleType(personaRules, "CustomProperty", "UserProfile", "All Properties", "User Custom Properties");
            // The returned option, whether it already existed or is new, is kept because the guest
            // and registered segments build their clauses on it.
            RuleTypeOption personaAuthenticatedRuleTypeOption = this.AddRuleTypeOptionToRuleType(personaRules, "Authenticated", "UserProfile", string.Empty, "Authenticated", "Boolean");
            // typeof(decimal).Name supplies the text 'Decimal' as this option's value type.
            this.AddRuleTypeOptionToRuleType(personaRules, "Distance", string.Empty, string.Empty, "Distance from a Point", typeof(decimal).Name);
            this.AddRuleTypeOptionToRuleType(personaRules, "Object", "LocationDto", "All Properties", "Current Location");
            this.CreateInitialSegments(personaAuthenticatedRuleTypeOption);

            // Page Rules, Content Rules
            RuleType contentItemRules = this.CreateRuleType("ContentItem");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "Object", "Category", "All Properties", "Category Fields");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "Object", "Product", "All Properties", "Product Fields");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "Object", "Customer", "All Properties", "Customer Fields");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "Object", "UserProfile", "All Properties", "User Fields");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "Authenticated", "UserProfile", string.Empty, "Authenticated", "Boolean");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "CurrentPersona", string.Empty, string.Empty, "Current Segment");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "CustomProperty", "Product", "All Properties", "Product Custom Properties");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "CustomProperty", "Customer", "All Properties", "Customer Custom Properties");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "CustomProperty", "UserProfile", "All Properties", "User Custom Properties");
            this.AddRuleTypeOptionToRuleType(contentItemRules, "Object", "Brand", "All Properties", "Brand Fields");

            // Page Rules, Pages
            RuleType pageRules = this.CreateRuleType("Page");
            this.AddRuleTypeOptionToRuleType(pageRules, "Object", "Customer", "All Properties", "Customer Fields");
            this.AddRuleTypeOptionToRuleType(pageRules, "Object", "UserProfile", "All Properties", "User Fields");
            this.AddRuleTypeOptionToRuleType(pageRules, "Object", "Category", "All Properties", "Category Fields");
            this.AddRuleTypeOptionToRuleType(pageRules, "Object", "Product", "All Properties", "Product Fields");
            this.AddRuleTypeOptionToRuleType(pageRules, "Authenticated", "UserProfile", string.Empty, "Authenticated", "Boolean");
            this.AddRuleTypeOptionToRuleType(pageRules, "CustomProperty", "Customer", "All Properties", "Customer Custom Properties");
            this.AddRuleTypeOptionToRuleType(pageRules, "CustomProperty", "UserProfile", "All Properties", "User Custom Properties");
            this.AddRuleTypeOptionToRuleType(pageRules, "Object", "Brand", "All Properties", "Brand Fields");
            this.AddRuleTypeOptionToRuleType(pageRules, "Object", "LanguageDto", "All Properties", "Current Language");

            // Apply To Customers Rules
            RuleType customerRestrictionsRules = this.CreateRuleType("Customer Restrictions");
            this.AddRuleTypeOptionToRuleType(customerRestrictionsRules, "ObjectBillTo", "Customer", "All Properties", "Customer Bill To Fields");
            this.AddRuleTypeOptionToRuleType(customerRestrictionsRules, "ObjectShipTo", "Customer", "All Properties", "Customer Ship To Fields");

            // ProductRestrictions Rules
            RuleType productRestrictionsRules = this.CreateRuleType("Product Restrictions");
            this.AddRuleTypeOptionToRuleType(productRestrictionsRules, "Object", "Product", "All Properties", "Product Fields");
            this.AddRuleTypeOptionToRuleType(productRestrictionsRules, "ProductCategory", "RestrictionGroup", string.Empty, "Product in Category");
            this.AddRuleTypeOptionToRuleType(productRestrictionsRules, "ProductWarehouse", "RestrictionGroup", string.Empty, "Product in Warehouse");
            this.AddRuleTypeOptionToRuleType(productRestrictionsRules, "ProductVendor", "RestrictionGroup", string.Empty, "Product from Vendor");
            this.AddRuleTypeOptionToRuleType(productRestrictionsRules, "ProductCategoryBranch", "RestrictionGroup", string.Empty, "Product in Category Branch");

            // Promotion Rules
            RuleType promotionRules = this.CreateRuleType("Promotion");
            this.AddRuleTypeOptionToRuleType(promotionRules, "OrderProductBrand", "CustomerOrder", string.Empty, "Order Product From Brand");
            this.AddRuleTypeOptionToRuleType(promotionRules, "OrderProductProductLine", "CustomerOrder", string.Empty, "Order Product From Product Line");

            // Product Badges
            RuleType badgesRules = this.CreateRuleType("Badge");
            this.AddRuleTypeOptionToRuleType(badgesRules, "Object", "Product", "All Properties", "Product Fields");
            this.AddRuleTypeOptionToRuleType(badgesRules, "CustomProperty", "Product", "All Properties", "Product Custom Properties");

            // Product Visibility Rules
            var productVisibilityRules = this.CreateRuleType("Product Visibility");
            this.AddRuleTypeOptionToRuleType(productVisibilityRules, "ObjectBillTo", "Customer", "All Properties", "Customer Bill To Fields");
            this.AddRuleTypeOptionToRuleType(productVisibilityRules, "ObjectShipTo", "Customer", "All Properties", "Customer Ship To Fields");

            //WishList Rules
            RuleType wishListRules = this.CreateRuleType("WishList");
            this.AddRuleTypeOptionToRuleType(wishListRules, "Object", "Product", "All Properties", "Product Fields");
            this.AddRuleTypeOptionToRuleType(wishListRules, "CustomProperty", "Product", "All Properties", "Product Custom Properties");
            this.AddRuleTypeOptionToRuleType(wishListRules, "ProductAttributes", "Product", string.Empty, "Product Attributes");
        }

        private RuleType CreateRuleType(string name)
        {
            IRepository<RuleType> ruleTypeRepository = UnitOfWork.GetRepository<RuleType>();
            // Found by its natural key, the name. A new rule type is inserted with only its name
            // set.
            RuleType ruleType = ruleTypeRepository.GetByNaturalKey(name);
            if (ruleType == null)
            {
                ruleType = new RuleType
                {
                    Name = name
                };
                ruleTypeRepository.Insert(ruleType);
            }
            return ruleType;
        }

        private RuleTypeOption AddRuleTypeOptionToRuleType(RuleType ruleType, string criteriaType, string criteriaObject, string criteriaProperty, string description, string valueType = "")
        {
            IRepository<RuleTypeOption> ruleTypeOptionRepository = UnitOfWork.GetRepository<RuleTypeOption>();
            // The key leaves out criteriaProperty, description and valueType. Two calls that
            // differ only in those resolve to the same option, and the values from whichever call
            // inserted it first stay.
            RuleTypeOption ruleTypeOption = ruleTypeOptionRepository.GetByNaturalKey(ruleType.Id, criteriaType, criteriaObject);
            if (ruleTypeOption == null)
            {
                ruleTypeOption = new RuleTypeOption
                {
                    RuleType = ruleType,
                    CriteriaType = criteriaType,
                    CriteriaObject = criteriaObject,
                    CriteriaProperty = criteriaProperty,
                    Description = description,
                    ValueType = valueType
                };
                ruleTypeOptionRepository.Insert(ruleTypeOption);
            }
            return ruleTypeOption;
        }

        /// <summary>
        /// Creates default application messages. This will be run at each startup to ensure that any new system messages have been created.
        /// </summary>
        private void AddApplicationMessages()
        {
            var repository = this.UnitOfWork.GetRepository<ApplicationMessage>();
            var globalMessagesToCreate = this.GetApplicationMessages();
            // All stored messages are loaded once so that both comparisons below run in memory.
            var allApplicationMessages = repository.GetTable().ToList();
            // Only global messages, those with no WebsiteId, count here. A name that exists only
            // as a website-specific row is still inserted as a global one. Names are compared
            // ignoring case.
            var messagesToAdd = globalMessagesToCreate.Where(message => allApplicationMessages.SingleOrDefault(o => o.Name.EqualsIgnoreCase(message.Key) && !o.WebsiteId.HasValue) == null).ToList();
            // The Join compares the dictionary key with Name using default string equality, so
            // case must match exactly. That is why the indexer below always finds the key. It
            // picks only global stored messages with a blank description whose default has a
            // non-blank one.
            var messagesToUpdate = globalMessagesToCreate
                .Where(o => !string.IsNullOrWhiteSpace(o.Value.Description))
                .Join(allApplicationMessages.Where(o => string.IsNullOrWhiteSpace(o.Description) && !o.WebsiteId.HasValue), left => left.Key, right => right.Name, (left, right) => right)
                .ToArray();

            foreach (var applicationMessage in messagesToUpdate)
            {
                // Only the description is refreshed; the stored message text is left as it is.
                applicationMessage.Description = globalMessagesToCreate[applicationMessage.Name].Description;
            }

            foreach (var message in messagesToAdd)
            {
                // The new row is created without a WebsiteId, which makes it global and keeps it
                // matching the checks above on later startups.
                repository.Insert(new ApplicationMessage
                {
                    Name = message.Key,
                    Message = message.Value.Message,
                    Description = message.Value.Description,
                });
            }
        }

        private Dictionary<string, ApplicationMessageDto> GetApplicationMessages()
        {
            var messages = new Dictionary<string, ApplicationMessageDto>();
            var defaultMessageProvider = new DefaultMessageProvider(PerRequestCacheManager);

            // Takes every property reported by GetProperties. Only readable string properties with
            // a getter and no [Obsolete] attribute are kept, each keyed by its property name.
            foreach (PropertyInfo pi in typeof(DefaultMessageProvider).GetProperties())
            {
                if (pi.PropertyType != typeof(string) ||
                    !pi.CanRead ||
                    Attribute.IsDefined(pi, typeof(ObsoleteAttribute)) ||
                    pi.GetGetMethod() == null)
                {
                    continue;
                }

                // The value read from the provider instance becomes the default message text.
                messages[pi.Name] = new ApplicationMessageDto
                {
                    Message = pi.GetValue(defaultMessageProvider).ToString(),
                    Description = this.PerRequestCacheManager.Get<string>("DefaultMessageProvider_Description")
                };
            }
            return messages;
        }

        private void CreateInitialSegments(RuleTypeOption segmentAuthenticatedOption)
        {
            // The only caller passes the result of AddRuleTypeOptionToRuleType, which returns
            // either the found option or a newly built one.
            if (segmentAuthenticatedOption == null)
            {
                throw new System.ArgumentException("segmentAuthenticatedOption parameter can't be null");
            }

            var personaRepository = this.UnitOfWork.GetRepository<Persona>();
            _ = this.UnitOfWork.GetRepository<DatabaseScript>();

            // Skip re-creating these initial Segments if there have been previously created any Segment
            if (personaRepository.GetTable().Any())
            {
                return;
            }

            // Builds one AND/Equals clause on the Authenticated option. The bool becomes its
            // SimpleValue text, so false gives 'False' and true gives 'True'.
            Func<bool, RuleClause> createSimpleRuleClause = simpleValue => new RuleClause
            {
                RuleTypeOption = segmentAuthenticatedOption,
                Condition = RuleClauseConditionOperator.And.ToString(),
                ComparisonOperator = RuleClauseComparisonOperator.Equals.ToString(),
                CriteriaType = segmentAuthenticatedOption.CriteriaType,
                CriteriaObject = segmentAuthenticatedOption.CriteriaObject,
                SimpleValue = simpleValue.ToString()
            };

            // Default Segment
            Persona defaultPersona = this.CreateSegment(personaRepository, "Default");
            // The default segment gets no rule manager or clauses and is flagged IsDefault. The
            // three segments get the distinct sequences 100, 99 and 98.
            defaultPersona.Description = "All site visitors";
            defaultPersona.Sequence = 100;
            defaultPersona.IsDefault = true;

            // Guest Segment
            Persona guestPersona = this.CreateSegment(personaRepository, "Guests");
            guestPersona.Description = "Unauthenticated visitors";
            guestPersona.Sequence = 99;
            // The rule type is taken from the option, so the clauses belong to the Segment rule
            // type that the option was created under (through the entities: on a new database
            // their ids are set only when they are saved).
            guestPersona.RuleManager = new RuleManager
            {
                Name = "Persona",
                RuleType = segmentAuthenticatedOption.RuleType
            };
            // Guests match when Authenticated equals 'False'.
            guestPersona.RuleManager.RuleClauses.Add(createSimpleRuleClause(false));


            // Registered Customers Segment
            Persona registeredPersona = this.CreateSegment(personaRepository, "Registered Customers");
            registeredPersona.Description = "Authenticated customers";
            registeredPersona.Sequence = 98;
            registeredPersona.RuleManager = new RuleManager
            {
                Name = "Persona",
                RuleType = segmentAuthenticatedOption.RuleType
            };
            // Registered customers match when Authenticated equals 'True'.
            registeredPersona.RuleManager.RuleClauses.Add(createSimpleRuleClause(true));
        }

        /// <summary>
        /// Inserts without looking for an existing name. Duplicates are avoided only by the check
        /// in CreateInitialSegments that returns when any persona exists. ActivateOn is set to the
        /// current time from DateTimeProvider.
        /// </summary>
        private Persona CreateSegment(IRepository<Persona> personaRepository, string name)
        {
            var persona = new Persona
            {
                Name = name,
                ActivateOn = DateTimeProvider.Current.Now,
            };
            personaRepository.Insert(persona);
            return persona;
        }
    }
}
