/*
 * Administers websites: it seeds default bill-to and ship-to address fields, copies selected parts
 * of one website into another, and moves a website or its content between databases as indented
 * JSON. Export and ExportContent switch the shared unit of work's data provider to eager,
 * proxy-free loading with a long command timeout, load an object graph, serialize it through a
 * natural-key contract resolver, and then put the previous configuration back. Import and
 * ImportContent deserialize with the same settings and rewrite identities before inserting.
 * Categories get fresh GUIDs, content gets fresh content keys, and referenced products,
 * promotions, dealers, carriers, countries, states and rule type options are swapped for rows
 * already in the database. Progress and lookup failures are written as log entries on an optional
 * integration job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.Services.Converters;
using Jalnotec.Admin.Services.Parameters;
using Jalnotec.Admin.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.CopyServices;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Defaults;
using Jalnotec.Integration.Enums;
using Jalnotec.WebFramework.Content.Services;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Newtonsoft.Json;

namespace Jalnotec.Admin.Services
{
    /// <summary>
    /// Every method works on the single unit of work taken in the constructor, so changes made by
    /// one call stay pending in it until a Save call.
    /// </summary>
    public class WebsiteService : IWebsiteService, IDependency
    {
        protected readonly ILinkService LinkService;

        /// <summary>
        /// Created once per service instance from the factory. All repositories, saves and
        /// data-provider configuration changes in this class go through it.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly ICopyServiceFactory CopyServiceFactory;

        protected readonly ICategoryCopyService CategoryCopyService;

        protected readonly ISiteCopyService SiteCopyService;

        protected readonly IAddressFieldCopyService AddressFieldCopyService;

        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;

        /// <summary>
        /// Hands out the new content keys that imported content items and variants are renumbered
        /// to.
        /// </summary>
        protected readonly IContentKeyProvider ContentKeyProvider;

        /// <summary>
        /// Supplies the replacement category ids during import.
        /// </summary>
        protected readonly Core.Plugins.Utilities.IGuidGenerator GuidGenerator;

        public WebsiteService(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICopyServiceFactory copyServiceFactory,
            ICategoryCopyService categoryCopyService,
            ISiteCopyService siteCopyService,
            ILinkService linkService,
            IAddressFieldCopyService addressFieldCopyService,
            IEntityDefinitionProvider entityDefinitionProvider,
            IContentKeyProvider contentKeyProvider,
            Core.Plugins.Utilities.IGuidGenerator guidGenerator)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CopyServiceFactory = copyServiceFactory;
            this.CategoryCopyService = categoryCopyService;
            this.SiteCopyService = siteCopyService;
            this.LinkService = linkService;
            this.AddressFieldCopyService = addressFieldCopyService;
            this.EntityDefinitionProvider = entityDefinitionProvider;
            this.ContentKeyProvider = contentKeyProvider;
            this.GuidGenerator = guidGenerator;
        }

        /// <summary>
        /// Appends the fixed set of fifteen bill-to fields and fifteen ship-to fields to the given
        /// website. It does not check for entries already present and does not save; Copy saves
        /// right after calling it.
        /// </summary>
        public AddDefaultAddressFieldsToWebsiteResult AddDefaultAddressFieldsToWebsite(AddDefaultAddressFieldsToWebsiteParameter parameter)
        {
            this.AddDefaultBillToAddressFields(parameter.Website);
            this.AddDefaultShipToAddressFields(parameter.Website);
            return new AddDefaultAddressFieldsToWebsiteResult();
        }

        private void AddDefaultShipToAddressFields(Website website)
        {
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Address1);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Address2);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Address3);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Address4);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.City);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.CompanyName);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Country);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Email);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Fax);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.FirstName);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.LastName);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Phone);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.PostalCode);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.Attention);
            website.ShipToAddressFields.Add(DefaultShipToAddressFields.State);
        }

        private void AddDefaultBillToAddressFields(Website website)
        {
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Address1);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Address2);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Address3);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Address4);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.City);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.CompanyName);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Country);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Email);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Fax);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.FirstName);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.LastName);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Phone);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.PostalCode);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.Attention);
            website.BillToAddressFields.Add(DefaultBillToAddressFields.State);
        }

        /// <summary>
        /// Applies each enabled option in turn and saves after each one, so sections already
        /// handled stay persisted if a later one fails. Settings, currencies, languages and
        /// application messages become new rows. Promotions, cross-sells, carriers, countries,
        /// states and dealers are the same entities, attached to the target website as well.
        /// </summary>
        public CopyWebsiteResult Copy(CopyWebsiteParameter parameter)
        {
            if (parameter.CopySettings)
            {
                // Settings are cloned through the generic copy service rather than shared, so the
                // target website gets its own setting rows.
                var copyService = this.CopyServiceFactory.GetCopyService<SystemSetting>();
                foreach (var systemSetting in parameter.FromWebsite.SystemSettings)
                {
                    parameter.ToWebsite.SystemSettings.Add(copyService.Copy(systemSetting));
                }

                this.UnitOfWork.Save();
            }

            if (parameter.AssignPromotions)
            {
                foreach (var promotion in parameter.FromWebsite.Promotions)
                {
                    // The existing promotion entity itself is added, so both websites refer to it
                    // and nothing is duplicated.
                    parameter.ToWebsite.Promotions.Add(promotion);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.AssignCrossSells)
            {
                // Cross-sells, carriers, countries, states and dealers below follow the same
                // sharing pattern as promotions.
                foreach (var product in parameter.FromWebsite.CrossSells)
                {
                    parameter.ToWebsite.CrossSells.Add(product);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.AssignCarriers)
            {
                foreach (var carrier in parameter.FromWebsite.Carriers)
                {
                    parameter.ToWebsite.Carriers.Add(carrier);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.AssignCountries)
            {
                foreach (var country in parameter.FromWebsite.Countries)
                {
                    parameter.ToWebsite.Countries.Add(country);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.AssignStates)
            {
                foreach (var state in parameter.FromWebsite.States)
                {
                    parameter.ToWebsite.States.Add(state);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.AssignDealers)
            {
                foreach (var dealer in parameter.FromWebsite.Dealers)
                {
                    parameter.ToWebsite.Dealers.Add(dealer);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.CopyCategories)
            {
                // Only root categories, those with no parent, are handed to the category copy
                // service; child categories are not passed to it directly here.
                foreach (var category in parameter.FromWebsite.Categories.Where(o => o.Parent == null))
                {
                    this.CategoryCopyService.Copy(category, parameter.ToWebsite);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.CopyCurrencies)
            {
                var copyService = this.CopyServiceFactory.GetCopyService<WebsiteCurrency>();

                foreach (var websiteCurrency in parameter.FromWebsite.WebsiteCurrencies)
                {
                    var newWebsiteCurrency = copyService.Copy(websiteCurrency);
                    // The clone's WebsiteId is pointed at the target, so the new currency row
                    // belongs to it rather than to the source website.
                    newWebsiteCurrency.WebsiteId = parameter.ToWebsite.Id;
                    parameter.ToWebsite.WebsiteCurrencies.Add(newWebsiteCurrency);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.CopyLanguages)
            {
                var copyService = this.CopyServiceFactory.GetCopyService<WebsiteLanguage>();

                foreach (var websiteLanguage in parameter.FromWebsite.WebsiteLanguages)
                {
                    var newWebsiteLanguage = copyService.Copy(websiteLanguage);
                    // Same retargeting as for currencies, so the cloned language row belongs to
                    // the target website.
                    newWebsiteLanguage.WebsiteId = parameter.ToWebsite.Id;
                    parameter.ToWebsite.WebsiteLanguages.Add(newWebsiteLanguage);
                }

                this.UnitOfWork.Save();
            }

            if (parameter.CopyApplicationMessages)
            {
                var applicationMessageRepository = this.UnitOfWork.GetRepository<ApplicationMessage>();

                // Messages are read by WebsiteId through the repository rather than from a
                // navigation collection. Each one becomes a new row that carries only Name and
                // Message, plus the target's id.
                var messageToCopy = applicationMessageRepository.GetTable().Where(x => x.WebsiteId == parameter.FromWebsite.Id);

                foreach (var message in messageToCopy)
                {
                    applicationMessageRepository.Insert(new ApplicationMessage{Name = message.Name, Message = message.Message, WebsiteId = parameter.ToWebsite.Id});
                }

                this.UnitOfWork.Save();
            }

            // The target always ends up with address fields: either a copy of the source's fields
            // or the default set.
            if (parameter.CopyAddressFields)
            {
                this.AddressFieldCopyService.CopyAddressFieldsToWebsite(parameter.FromWebsite, parameter.ToWebsite);
                this.UnitOfWork.Save();
            }
            else
            {
                this.AddDefaultAddressFieldsToWebsite(new AddDefaultAddressFieldsToWebsiteParameter {Website = parameter.ToWebsite});
                this.UnitOfWork.Save();
            }

            // Copying content takes precedence over linking when both flags are set. Neither
            // branch is followed by a Save call in this method.
            if (parameter.CopyContent)
            {
                this.SiteCopyService.CopyAllWebsiteContent(parameter.FromWebsite.Id, parameter.ToWebsite.Id);
            }
            else if (parameter.LinkContent)
            {
                // Linking also passes along the current admin user's profile.
                this.LinkService.LinkAllWebsiteContent(parameter.FromWebsite.Id, parameter.ToWebsite.Id, AdminContext.Current.UserProfile);
            }

            return new CopyWebsiteResult {Website = parameter.ToWebsite};
        }

        /// <summary>
        /// Builds one query for the requested website that eagerly includes the parent website,
        /// country and theme, plus whatever sections the flags ask for, then serializes that graph.
        /// </summary>
        public ExportWebsiteResult Export(ExportWebsiteParameter parameter)
        {
            // The current configuration is kept so it can be restored at the end. Lazy loading and
            // proxies are turned off so that navigation properties not expanded below stay
            // unloaded instead of being fetched during serialization. The timeout is raised to
            // 1200 for the large eager query.
            var dataProviderConfiguration = this.UnitOfWork.DataProvider.GetConfiguration();
            this.UnitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(dataProviderConfiguration)
            {
                LazyLoadingEnabled = false,
                ProxyCreationEnabled = false,
                CommandTimeout = 1200
            });

            // This is a no-tracking query, so the exported entities are not attached to the unit
            // of work.
            IQueryable<Website> query = this.UnitOfWork.GetRepository<Website>().GetTableAsNoTracking()
            .Expand(o => o.ParentWebsite)
            .Expand(o => o.Country)
            .Expand(o => o.Theme);

            if (parameter.ExportCategories)
            {
                // The category expansion reaches each content's language, persona, and creating
                // and approving admin profiles, so those references are in the graph handed to the
                // serializer.
                query = query
                .Expand(o => o.Categories)
                .Expand(o => o.Categories.Select(p => p.Products))
                .Expand(o => o.Categories.Select(p => p.RuleManager))
                .Expand(o => o.Categories.Select(p => p.RuleManager.RuleType))
                .Expand(o => o.Categories.Select(p => p.RuleManager.RuleClauses))
                .Expand(o => o.Categories.Select(p => p.RuleManager.RuleClauses.Select(k => k.RuleTypeOption)))
                .Expand(o => o.Categories.Select(p => p.ContentManager))
                .Expand(o => o.Categories.Select(p => p.ContentManager.Contents))
                .Expand(o => o.Categories.Select(p => p.ContentManager.Contents.Select(k => k.Language)))
                .Expand(o => o.Categories.Select(p => p.ContentManager.Contents.Select(k => k.Persona)))
                .Expand(o => o.Categories.Select(p => p.ContentManager.Contents.Select(k => k.CreatedByAdminUserProfile)))
                .Expand(o => o.Categories.Select(p => p.ContentManager.Contents.Select(k => k.ApprovedByAdminUserProfile)));
            }

            if (parameter.ExportPromotions)
            {
                query = query
                .Expand(o => o.Promotions)
                .Expand(o => o.Promotions.Select(p => p.RuleManager))
                .Expand(o => o.Promotions.Select(p => p.RuleManager.RuleType))
                .Expand(o => o.Promotions.Select(p => p.RuleManager.RuleClauses))
                .Expand(o => o.Promotions.Select(p => p.RuleManager.RuleClauses.Select(k => k.RuleTypeOption)));
            }

            if (parameter.ExportCrossSells)
            {
                query = query
                .Expand(o => o.CrossSells);
            }

            if (parameter.ExportCarriers)
            {
                query = query
                .Expand(o => o.Carriers)
                .Expand(o => o.Carriers.Select(p => p.Currency))
                .Expand(o => o.Carriers.Select(p => p.BackUpCarrier))
                .Expand(o => o.Carriers.Select(p => p.RuleManager))
                .Expand(o => o.Carriers.Select(p => p.RuleManager.RuleType))
                .Expand(o => o.Carriers.Select(p => p.RuleManager.RuleClauses))
                .Expand(o => o.Carriers.Select(p => p.RuleManager.RuleClauses.Select(k => k.RuleTypeOption)));
            }

            if (parameter.ExportCountries)
            {
                query = query
                .Expand(o => o.Countries);
            }

            if (parameter.ExportStates)
            {
                query = query
                .Expand(o => o.States)
                .Expand(o => o.States.Select(p => p.Country));
            }

            if (parameter.ExportDealers)
            {
                query = query
                .Expand(o => o.Dealers)
                .Expand(o => o.Dealers.Select(p => p.Country));
            }

            if (parameter.ExportCurrencies)
            {
                query = query
                .Expand(o => o.WebsiteCurrencies)
                .Expand(o => o.WebsiteCurrencies.Select(p => p.Currency));
            }

            if (parameter.ExportLanguages)
            {
                query = query
                .Expand(o => o.WebsiteLanguages)
                .Expand(o => o.WebsiteLanguages.Select(p => p.Language));
            }

            if (parameter.ExportAddressFields)
            {
                query = query
                .Expand(o => o.BillToAddressFields)
                .Expand(o => o.ShipToAddressFields);
            }

            if (parameter.ExportMessages)
            {
                query = query
                .Expand(o => o.ApplicationMessages);
            }

            if (parameter.ExportSettings)
            {
                query = query
                .Expand(o => o.SystemSettings);
            }

            // First throws when no website has the requested id.
            Website website = query.First(o => o.Id == parameter.WebsiteId);

            // Ignore drops back-references that would form a loop during serialization. The
            // contract resolver is given the unit of work and entity definitions, and Import
            // builds the same settings so both ends agree.
            var setting = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new NaturalKeyContractResolver(this.UnitOfWork, this.EntityDefinitionProvider)
            };

            var serializedWebsite = JsonConvert.SerializeObject(website, Formatting.Indented, setting);
            // Restores the configuration captured at the start, so later calls on the shared unit
            // of work get the previous loading behaviour.
            this.UnitOfWork.DataProvider.SetConfiguration(dataProviderConfiguration);

            return new ExportWebsiteResult
            {
                SerializedWebsite = serializedWebsite
            };
        }

        /// <summary>
        /// Exports the website's own content items with their fields, the template items they point
        /// to, and the ContentItem rule type with its options. The result is one JSON document
        /// shaped as ContentToExportDto.
        /// </summary>
        public ExportWebsiteContentResult ExportContent(ExportWebsiteContentParameter parameter)
        {
            var dataProviderConfiguration = this.UnitOfWork.DataProvider.GetConfiguration();
            this.UnitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(dataProviderConfiguration)
            {
                LazyLoadingEnabled = false,
                ProxyCreationEnabled = false,
                CommandTimeout = 1200
            });

            // Captured once, so the item filter and every field chunk use the same publish cutoff.
            var now = DateTimeOffset.Now;

            // Linked items and experiment items are left out. Only items with neither a
            // LinkedToContentKey nor an ExperimentId are exported.
            var query = this.UnitOfWork.GetRepository<ContentItem>().GetTableAsNoTracking()
            .Where(o => o.WebsiteId == parameter.WebsiteId && !o.LinkedToContentKey.HasValue && !o.ExperimentId.HasValue)
            .Expand(o => o.RuleManager)
            .Expand(o => o.RuleManager.RuleType)
            .Expand(o => o.RuleManager.RuleClauses)
            .Expand(o => o.RuleManager.RuleClauses.Select(p => p.RuleTypeOption))
            .Expand(o => o.RuleManager.RuleClauses.Select(p => p.RuleTypeOption.RuleType));

            if (parameter.OnlyPublishedContent)
            {
                // An item counts as published only if PublishOn is set and strictly earlier than
                // now; items without PublishOn are dropped.
                query = query.Where(o => o.PublishOn != null && o.PublishOn < now);
            }

            var contentItems = query.ToList();

            var contentItemKeys = contentItems.Select(o => o.ContentKey).Distinct().ToList();

            // Field lookups are split into chunks of 300 keys per WhereContains query. Example:
            // 650 distinct keys give Ceiling(650 / 300) = 3 passes of 300, 300 and 50 keys. Zero
            // keys give no passes and no fields.
            var chunkSize = 300;
            var takesCount = (int)Math.Ceiling(contentItemKeys.Count / Convert.ToDecimal(chunkSize));

            var itemFields = new List<ContentItemField>();

            for (var i = 0; i < takesCount; i++)
            {
                var fieldQuery = this.UnitOfWork.GetRepository<ContentItemField>().GetTableAsNoTracking()
                .WhereContains(o => o.ContentKey, contentItemKeys.Skip(i * chunkSize).Take(chunkSize))
                .Expand(o => o.Language)
                .Expand(o => o.Persona);

                if (parameter.OnlyPublishedContent)
                {
                    fieldQuery = fieldQuery.Where(o => o.PublishOn != null && o.PublishOn < now);
                }

                // Each chunk query runs here, as AddRange enumerates it.
                itemFields.AddRange(fieldQuery);
            }

            // Template keys are collected from the exported items. Then every item whose
            // PageContentKey is one of those keys is fetched, so a template page comes with its
            // child items. No website or publish filter is applied to these items.
            var templateKeysEnumerable = contentItems.Where(o => o.TemplateContentKey.HasValue).Select(o => o.TemplateContentKey.Value).ToList();

            var templateContentItems = this.UnitOfWork.GetRepository<ContentItem>().GetTableAsNoTracking().WhereContains(o => o.PageContentKey, templateKeysEnumerable).ToList();

            var templateKeys = templateContentItems.Select(o => o.ContentKey).ToList();

            // Template fields are fetched in one query, without chunking and without the publish
            // filter.
            var templateItemFields = this.UnitOfWork.GetRepository<ContentItemField>().GetTableAsNoTracking()
            .WhereContains(o => o.ContentKey, templateKeys)
            .Expand(o => o.Language)
            .Expand(o => o.Persona).ToList();

            // FirstOrDefault gives null when no rule type is named ContentItem. ImportContent
            // reads this rule type's options to add the missing ones on the target.
            var contentRuleType = this.UnitOfWork.GetRepository<RuleType>()
            .GetTableAsNoTracking()
            .Expand(o => o.RuleTypeOptions)
            .FirstOrDefault(o => o.Name == "ContentItem");

            // Exported items and template items go out in one list, and their fields in another.
            // The importer tells templates apart by IsTemplate.
            var contentToExport = new ContentToExportDto
            {
                ContentItems = contentItems.Union(templateContentItems).ToList(),
                ContentItemFields = itemFields.Union(templateItemFields).ToList(),
                ContentRuleType = contentRuleType
            };

            var setting = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new NaturalKeyContractResolver(this.UnitOfWork, this.EntityDefinitionProvider)
            };
            var serializedContent = JsonConvert.SerializeObject(contentToExport, Formatting.Indented, setting);
            this.UnitOfWork.DataProvider.SetConfiguration(dataProviderConfiguration);

            return new ExportWebsiteContentResult
            {
                SerializedContent = serializedContent
            };
        }

        /// <summary>
        /// Rebuilds a website from exported JSON. Identity fields that would clash are replaced
        /// first, references are swapped for existing database rows, and each step is logged. The
        /// website is then inserted into the repository, but this method itself does not call Save.
        /// </summary>
        public ImportWebsiteResult Import(ImportWebsiteParameter parameter)
        {
            var setting = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new NaturalKeyContractResolver(this.UnitOfWork, this.EntityDefinitionProvider)
            };

            var website = JsonConvert.DeserializeObject<Website>(parameter.SerializedWebsite, setting);

            // The domain name is replaced by a random GUID with its dashes removed, giving 32
            // hexadecimal characters, followed by .com. The imported website therefore does not
            // carry over the exported domain.
            website.DomainName = Guid.NewGuid().ToString().Replace("-", string.Empty) + ".com";
            // Adds a numeric suffix when the name is already taken.
            this.UpdateWebsiteName(website);

            this.LogMessage("Start importing " + website.Name + " website", parameter.JobForLogging);

            // Categories are handled first; the sections after them are independent lookups by
            // natural key.
            this.ProcessCategories(website, parameter.JobForLogging);

            // Each count is read after its Process step, so it reflects what was found in the
            // database, not what the JSON held.
            this.LogMessage($"Imported {website.Categories.Count} categories", parameter.JobForLogging);

            this.ProcessCrossSells(website, parameter.JobForLogging);
            this.LogMessage($"Imported {website.CrossSells.Count} crosssels", parameter.JobForLogging);

            this.ProcessPromotions(website, parameter.JobForLogging);
            this.LogMessage($"Imported {website.Promotions.Count} promotions", parameter.JobForLogging);

            this.ProcessDealers(website, parameter.JobForLogging);
            this.LogMessage($"Imported {website.Dealers.Count} locations", parameter.JobForLogging);

            this.ProcessCarriers(website, parameter.JobForLogging);
            this.LogMessage($"Imported {website.Carriers.Count} carriers", parameter.JobForLogging);

            this.ProcessCountries(website, parameter.JobForLogging);
            this.LogMessage($"Imported {website.Countries.Count} countries", parameter.JobForLogging);

            this.ProcessStates(website, parameter.JobForLogging);
            this.LogMessage($"Imported {website.States.Count} states", parameter.JobForLogging);

            // Application messages, address fields and system settings are inserted as
            // deserialized, with no lookup; only their counts are logged.
            this.LogMessage($"Imported {website.ApplicationMessages.Count} application messages", parameter.JobForLogging);
            this.LogMessage($"Imported {website.BillToAddressFields.Count} billto address fields", parameter.JobForLogging);
            this.LogMessage($"Imported {website.ShipToAddressFields.Count} shipto address fields", parameter.JobForLogging);
            this.LogMessage($"Imported {website.SystemSettings.Count} system settings", parameter.JobForLogging);

            // Insert comes last, after every reference has been swapped, so the website is added
            // pointing at database entities.
            this.UnitOfWork.GetRepository<Website>().Insert(website);

            return new ImportWebsiteResult {Website = website};
        }

        /// <summary>
        /// Replaces all content of the target website with the content from an ExportContent
        /// document. The order matters: rule type options are synchronized and saved, template name
        /// clashes are settled, new keys are allocated, and existing content is deleted. Only then
        /// are items and fields inserted with their keys rewritten.
        /// </summary>
        public ImportWebsiteContentResult ImportContent(ImportWebsiteContentParameter parameter)
        {
            this.LogMessage("Start importing content", parameter.JobForLogging);

            var setting = new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new NaturalKeyContractResolver(this.UnitOfWork, this.EntityDefinitionProvider)
            };

            var content = JsonConvert.DeserializeObject<ContentToExportDto>(parameter.SerializedContent, setting);

            // This call saves internally, so the options it adds are visible when the ContentItem
            // rule type is loaded again further down.
            this.UpdateContentRuleType(content.ContentRuleType);
            this.FixTemplates(content, parameter.WebsiteId);

            // Built before any item is changed, because the map is keyed on the exported keys.
            var keyMap = this.GetKeyMap(content);

            var contentRepository = this.UnitOfWork.GetRepository<ContentItem>();

            // Every content item already in the target website is deleted, including items with no
            // counterpart in the import.
            var existingContent = contentRepository.GetTable().Where(o => o.WebsiteId == parameter.WebsiteId).ToList();

            foreach (var contentItem in existingContent)
            {
                contentRepository.Delete(contentItem);
            }

            // Reloaded after UpdateContentRuleType saved, so it includes the options just
            // inserted. First throws if the rule type is missing.
            var contentRuleType = this.UnitOfWork.GetRepository<RuleType>().GetTable().Expand(o => o.RuleTypeOptions).First(o => o.Name == "ContentItem");

            foreach (var contentItem in content.ContentItems)
            {
                // A failure on one item is logged as a warning and that item is skipped; the loop
                // then moves on to the next item.
                try
                {
                    // Templates keep the WebsiteId they came with; every other item is moved to
                    // the target website.
                    if (!contentItem.IsTemplate)
                    {
                        contentItem.WebsiteId = parameter.WebsiteId;
                    }

                    // ContentKey and VariantKey must be in the map, and a missing one throws.
                    // PageContentKey falls back to 0, and ParentKey and TemplateContentKey fall
                    // back to null, when their old key is not in the map.
                    contentItem.ContentKey = keyMap[contentItem.ContentKey];
                    contentItem.VariantKey = contentItem.VariantKey.HasValue ? keyMap[contentItem.VariantKey.Value] : (int?)null;
                    contentItem.PageContentKey = keyMap.ContainsKey(contentItem.PageContentKey) ? keyMap[contentItem.PageContentKey] : 0;
                    contentItem.ParentKey = contentItem.ParentKey.HasValue && keyMap.ContainsKey(contentItem.ParentKey.Value) ? keyMap[contentItem.ParentKey.Value] : (int?)null;
                    // Only pages keep a path, with every key in it renumbered; items that are not
                    // pages get an empty path.
                    contentItem.Path = contentItem.IsPage ? this.UpdatePath(contentItem.Path, keyMap) : string.Empty;
                    contentItem.TemplateContentKey = contentItem.TemplateContentKey.HasValue && keyMap.ContainsKey(contentItem.TemplateContentKey.Value) ? keyMap[contentItem.TemplateContentKey.Value] : (int?)null;

                    if (contentItem.RuleManager != null)
                    {
                        contentItem.RuleManager.RuleType = contentRuleType;
                        foreach (var ruleClause in contentItem.RuleManager.RuleClauses)
                        {
                            // Options are matched on CriteriaType and CriteriaObject. They were
                            // synchronized earlier, so a clause whose option was in the exported
                            // rule type finds its match here.
                            var existingRuleTypeOption = contentRuleType.RuleTypeOptions.FirstOrDefault(o => o.CriteriaType == ruleClause.RuleTypeOption.CriteriaType && o.CriteriaObject == ruleClause.RuleTypeOption.CriteriaObject);

                            ruleClause.RuleTypeOption = existingRuleTypeOption;
                        }
                    }

                    contentRepository.Insert(contentItem);
                }
                catch (Exception exception)
                {
                    LogHelper.For(this).Warn("Error on importing content item", exception);
                }
            }

            // The logged count is the number of items in the document, including any skipped by
            // the catch above.
            this.LogMessage($"Imported {content.ContentItems.Count} content items", parameter.JobForLogging);

            var contentItemFieldRepository = this.UnitOfWork.GetRepository<ContentItemField>();

            foreach (var contentItemField in content.ContentItemFields)
            {
                // Text fields need both a language and a persona resolved. A missing one stops the
                // whole import with an exception that names the group that failed. Fields of other
                // types go in without this check.
                if (contentItemField.FieldType == FieldType.TextField.ToString())
                {
                    if (contentItemField.Language == null || contentItemField.Persona == null)
                    {
                        var group = contentItemField.Language == null ? "languages" : "personas";
                        throw new Exception($"We can not resolve reference to one of the {group} during content importing");
                    }
                }

                // Unlike the item loop, this loop has no try block, so a field whose key is not in
                // the map ends the import with an exception.
                contentItemField.ContentKey = keyMap[contentItemField.ContentKey];
                contentItemFieldRepository.Insert(contentItemField);
            }

            this.LogMessage($"Imported {content.ContentItemFields.Count} content item fields", parameter.JobForLogging);

            return new ImportWebsiteContentResult();
        }

        /// <summary>
        /// Appends the smallest number from 1 upward that gives a free name. Example: if Main and
        /// Main1 exist, Main is taken and Main1 is taken, but Main2 is free, so the name becomes
        /// Main2. A name not already in use is left unchanged.
        /// </summary>
        private void UpdateWebsiteName(Website website)
        {
            // Left as a query, so each Contains below is a separate database check.
            var websites = this.UnitOfWork.GetRepository<Website>().GetTableAsNoTracking().Select(o => o.Name);

            if (websites.Contains(website.Name))
            {
                var nameModifier = 1;

                while (true)
                {
                    if (!websites.Contains(website.Name + nameModifier))
                    {
                        break;
                    }

                    nameModifier++;
                }

                website.Name = website.Name + nameModifier;
            }
        }

        /// <summary>
        /// Gives every category a new id and remaps parent ids through the same map. It replaces
        /// product references with database products that have a matching ErpNumber, and binds rule
        /// clauses to the Category rule type's options, creating any option that is missing.
        /// </summary>
        private void ProcessCategories(Website website, IntegrationJob jobForLogging)
        {
            var categoryIdMap = this.GetCategoryIdMap(website.Categories);
            var ruleType = this.UnitOfWork.GetRepository<RuleType>().GetTable().Expand(o => o.RuleTypeOptions).First(o => o.Name == "Category");
            var productRepository = this.UnitOfWork.GetRepository<Product>();

            foreach (var category in website.Categories)
            {
                category.Id = categoryIdMap[category.Id];
                // A parent id that is not among the imported categories throws, because the map
                // holds only their ids.
                category.ParentId = category.ParentId.HasValue ? categoryIdMap[category.ParentId.Value] : (Guid?)null;

                // The ErpNumbers are taken before the collection is replaced, so the products that
                // were not found can be worked out afterwards.
                var productErpNumbersToFind = category.Products.Select(o => o.ErpNumber).ToList();

                // Products that are not found are dropped from the category and listed in an error
                // log entry.
                category.Products = productRepository.GetTable().WhereContains(o => o.ErpNumber, productErpNumbersToFind).ToList();

                var notFoundErpNumbers = productErpNumbersToFind.Except(category.Products.Select(o => o.ErpNumber).ToList()).ToList();

                if (notFoundErpNumbers.Any())
                {
                    this.LogMessage("Can't find products for " + category.Name + " category: " + string.Join(", ", notFoundErpNumbers), jobForLogging, IntegrationJobLogType.Error);
                }

                if (category.RuleManager != null)
                {
                    category.RuleManager.RuleType = ruleType;
                    foreach (var ruleClause in category.RuleManager.RuleClauses)
                    {
                        var existingRuleTypeOption = ruleType.RuleTypeOptions.FirstOrDefault(o => o.CriteriaType == ruleClause.RuleTypeOption.CriteriaType && o.CriteriaObject == ruleClause.RuleTypeOption.CriteriaObject);
                        // An option missing from the database is added to the rule type and
                        // inserted. Because it is now in RuleTypeOptions, later clauses that match
                        // it reuse it instead of adding a second copy.
                        if (existingRuleTypeOption == null)
                        {
                            ruleType.RuleTypeOptions.Add(ruleClause.RuleTypeOption);
                            this.UnitOfWork.GetRepository<RuleTypeOption>().Insert(ruleClause.RuleTypeOption);
                            existingRuleTypeOption = ruleClause.RuleTypeOption;
                        }

                        ruleClause.RuleTypeOption = existingRuleTypeOption;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each imported category id to a freshly generated GUID. If the same id appears more
        /// than once, the last generated value is the one kept.
        /// </summary>
        private Dictionary<Guid, Guid> GetCategoryIdMap(ICollection<Category> categories)
        {
            var categoryIdsToUpdate = categories.Select(o => o.Id).ToList();

            var categoryIdMap = new Dictionary<Guid, Guid>();
            foreach (var id in categoryIdsToUpdate)
            {
                categoryIdMap[id] = this.GuidGenerator.GenerateGuid();
            }

            return categoryIdMap;
        }

        /// <summary>
        /// Cross-sell products are looked up by ErpNumber. Numbers with no match are logged as
        /// errors and those products are dropped.
        /// </summary>
        private void ProcessCrossSells(Website website, IntegrationJob jobForLogging)
        {
            var productRepository = this.UnitOfWork.GetRepository<Product>();

            var crosssellErpNumbersToFind = website.CrossSells.Select(o => o.ErpNumber).ToList();

            website.CrossSells = productRepository.GetTable().WhereContains(o => o.ErpNumber, crosssellErpNumbersToFind).ToList();

            var notFoundErpNumbers = crosssellErpNumbersToFind.Except(website.CrossSells.Select(o => o.ErpNumber).ToList()).ToList();

            if (notFoundErpNumbers.Any())
            {
                this.LogMessage("Can't find products for crosssels: " + string.Join(", ", notFoundErpNumbers), jobForLogging, IntegrationJobLogType.Error);
            }
        }

        /// <summary>
        /// Promotions are matched by name rather than copied, so the imported website is attached
        /// to promotions that already exist.
        /// </summary>
        private void ProcessPromotions(Website website, IntegrationJob jobForLogging)
        {
            var promotionRepository = this.UnitOfWork.GetRepository<Promotion>();

            var promotionNamesToFind = website.Promotions.Select(o => o.Name).ToList();

            website.Promotions = promotionRepository.GetTable().WhereContains(o => o.Name, promotionNamesToFind).ToList();

            var notFoundPromotions = promotionNamesToFind.Except(website.Promotions.Select(o => o.Name).ToList()).ToList();

            if (notFoundPromotions.Any())
            {
                this.LogMessage("Can't find promotions: " + string.Join(", ", notFoundPromotions), jobForLogging, IntegrationJobLogType.Error);
            }
        }

        /// <summary>
        /// Dealers are matched by name in the same way as promotions, and unmatched names are
        /// logged.
        /// </summary>
        private void ProcessDealers(Website website, IntegrationJob jobForLogging)
        {
            var dealerRepository = this.UnitOfWork.GetRepository<Dealer>();

            var dealersNamesToFind = website.Dealers.Select(o => o.Name).ToList();

            website.Dealers = dealerRepository.GetTable().WhereContains(p => p.Name, dealersNamesToFind).ToList();

            var notFoundDealers = dealersNamesToFind.Except(website.Dealers.Select(p => p.Name).ToList()).ToList();

            if (notFoundDealers.Any())
            {
                this.LogMessage("Can't find dealers: " + string.Join(", ", notFoundDealers), jobForLogging, IntegrationJobLogType.Error);
            }
        }

        /// <summary>
        /// Carriers are matched by name; carriers not found are dropped from the website and
        /// logged.
        /// </summary>
        private void ProcessCarriers(Website website, IntegrationJob jobForLogging)
        {
            var carrierRepository = this.UnitOfWork.GetRepository<Carrier>();

            var carrierNamesToFind = website.Carriers.Select(o => o.Name).ToList();

            website.Carriers = carrierRepository.GetTable().WhereContains(p => p.Name, carrierNamesToFind).ToList();

            var notFoundCarriers = carrierNamesToFind.Except(website.Carriers.Select(p => p.Name).ToList()).ToList();

            if (notFoundCarriers.Any())
            {
                this.LogMessage("Can't find carriers: " + string.Join(", ", notFoundCarriers), jobForLogging, IntegrationJobLogType.Error);
            }
        }

        private void ProcessCountries(Website website, IntegrationJob jobForLogging)
        {
            var countryRepository = this.UnitOfWork.GetRepository<Country>();

            var countryIso2CodesToFind = website.Countries.Select(o => o.IsoCode2).ToList();

            // Countries are matched on their two-letter ISO code.
            website.Countries = countryRepository.GetTable().WhereContains(p => p.IsoCode2, countryIso2CodesToFind).ToList();

            var notFoundCountries = countryIso2CodesToFind.Except(website.Countries.Select(p => p.IsoCode2).ToList()).ToList();

            if (notFoundCountries.Any())
            {
                this.LogMessage("Can't find countries: " + string.Join(", ", notFoundCountries), jobForLogging, IntegrationJobLogType.Error);
            }
        }

        /// <summary>
        /// States are matched one query at a time on abbreviation together with country id.
        /// websiteState.Country must be present in the JSON; Export includes it when states are
        /// exported.
        /// </summary>
        private void ProcessStates(Website website, IntegrationJob jobForLogging)
        {
            var repository = this.UnitOfWork.GetRepository<State>();
            var existingStates = new List<State>();
            var notFoundStates = new List<State>();
            foreach (var websiteState in website.States)
            {
                var existingState = repository.GetTable().FirstOrDefault(o => o.Abbreviation == websiteState.Abbreviation && o.CountryId == websiteState.Country.Id);
                if (existingState != null)
                {
                    existingStates.Add(existingState);
                }
                else
                {
                    notFoundStates.Add(websiteState);
                }
            }

            // Unmatched states are left off the website.
            website.States = existingStates;

            if (notFoundStates.Any())
            {
                this.LogMessage("Can't find states: " + string.Join(", ", notFoundStates.Select(o => o.Abbreviation)), jobForLogging, IntegrationJobLogType.Error);
            }
        }

        /// <summary>
        /// Adds to the ContentItem rule type every exported option with no match on CriteriaType
        /// and CriteriaObject, then saves. Options that already exist are left as they are.
        /// </summary>
        private void UpdateContentRuleType(RuleType contentRuleType)
        {
            var ruleType = this.UnitOfWork.GetRepository<RuleType>().GetTable().Expand(o => o.RuleTypeOptions).First(o => o.Name == "ContentItem");

            foreach (var ruleTypeOption in contentRuleType.RuleTypeOptions)
            {
                var existingRuleTypeOption = ruleType.RuleTypeOptions.FirstOrDefault(o => o.CriteriaType == ruleTypeOption.CriteriaType && o.CriteriaObject == ruleTypeOption.CriteriaObject);
                if (existingRuleTypeOption == null)
                {
                    ruleTypeOption.RuleTypeId = ruleType.Id;
                    ruleTypeOption.RuleType = ruleType;
                    this.UnitOfWork.GetRepository<RuleTypeOption>().Insert(ruleTypeOption);
                }
            }

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Settles clashes between incoming templates and same-named templates already in the
        /// database. Those are looked up by name alone, with no website filter.
        /// </summary>
        private void FixTemplates(ContentToExportDto content, Guid websiteId)
        {
            var contentRepository = this.UnitOfWork.GetRepository<ContentItem>();
            foreach (var template in content.ContentItems.Where(o => o.IsTemplate).ToList())
            {
                var existingTemplate = contentRepository.GetTable().FirstOrDefault(o => o.IsTemplate && o.Name == template.Name);

                if (existingTemplate == null)
                {
                    continue;
                }

                // If no content in another website uses the existing template, it is deleted and
                // the incoming template keeps its name. Otherwise the existing template stays and
                // the incoming one is renamed.
                if (!contentRepository.GetTableAsNoTracking().Any(o => o.WebsiteId != websiteId && o.TemplateContentKey == existingTemplate.ContentKey))
                {
                    contentRepository.Delete(existingTemplate);
                    continue;
                }

                // Finds the lowest free numeric suffix. Example: if Header exists and is in use,
                // Header1 exists and Header2 does not, the incoming template becomes Header2.
                var i = 1;
                while (true)
                {
                    if (!contentRepository.GetTable().Any(o => o.IsTemplate && o.Name == template.Name + i))
                    {
                        break;
                    }

                    i++;
                }

                template.Name += i;
            }
        }

        /// <summary>
        /// Allocates a new content key for each distinct exported ContentKey and VariantKey. A
        /// value present in both lists is assigned twice and keeps the key from the variant pass,
        /// so ContentKey and VariantKey references to it still map to the same value.
        /// </summary>
        private Dictionary<int, int> GetKeyMap(ContentToExportDto content)
        {
            var contentKeys = content.ContentItems.Select(o => o.ContentKey).Distinct().ToList();
            var variantKeys = content.ContentItems.Where(o => o.VariantKey.HasValue).Select(o => o.VariantKey.Value).Distinct().ToList();

            var keyMap = new Dictionary<int, int>();
            foreach (var key in contentKeys.Concat(variantKeys))
            {
                keyMap[key] = this.ContentKeyProvider.GetNextContentKey();
            }

            return keyMap;
        }

        /// <summary>
        /// The path is a comma-separated list of content keys, and each one is renumbered through
        /// the map. Example: "12,34" with 12 mapped to 501 and 34 mapped to 502 gives "501,502". An
        /// empty string, a non-numeric entry, or a key not in the map throws; ImportContent catches
        /// that and skips the item.
        /// </summary>
        protected internal string UpdatePath(string path, Dictionary<int, int> keyMap)
        {
            return string.Join(",", path.Split(',').Select(o => keyMap[int.Parse(o)]));
        }

        /// <summary>
        /// Does nothing when no job is given; otherwise the entry is added to that job's log
        /// collection.
        /// </summary>
        private void LogMessage(string message, IntegrationJob jobForLogging, IntegrationJobLogType type = IntegrationJobLogType.Information)
        {
            jobForLogging?.IntegrationJobLogs.Add(new IntegrationJobLog { Message = message, TypeName = type.ToString() });
        }

        /// <summary>
        /// Carries the content export. ExportContent serializes it, and ImportContent reads it back
        /// with the same serializer settings.
        /// </summary>
        private class ContentToExportDto
        {
            public List<ContentItem> ContentItems { get; set; }

            public List<ContentItemField> ContentItemFields { get; set; }

            public RuleType ContentRuleType { get; set; }
        }
    }
}
