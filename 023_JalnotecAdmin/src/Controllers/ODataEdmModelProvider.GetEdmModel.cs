/*
 * Builds the OData entity data model for the admin API. Most of the code is one long run of entity
 * sets, and each set gets the same small group of operations bound to it. After that come sets
 * over DTO and log types, then a series of one-off functions and actions. A single
 * ODataConventionModelBuilder collects every registration. The set variables captured in the first
 * block are reused further down to attach extra operations, and several operations name other sets
 * as their result source, so a set must exist before anything refers to its variable. Lower camel
 * casing is switched on last, and then the builder produces the IEdmModel; each call starts from a
 * fresh builder, so no state carries over between calls.
 */
using System;
using Microsoft.OData.Edm;
using Microsoft.AspNet.OData.Builder;
using Jalnotec.Admin.Controllers.OData;
using Jalnotec.Admin.Dtos;
using Jalnotec.Admin.FormBuilder;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.ElasticSearchLogs;
using Jalnotec.Admin.SystemSettings;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Dtos;
using Jalnotec.Core.Interfaces.Plugins.Security;

namespace Jalnotec.Admin.Controllers
{
    public static partial class ODataEdmModelProvider
    {
        private static IEdmModel GetEdmModel()
        {
            // The convention builder reads each registered CLR type by reflection when the model
            // is finally built. It adds the type's properties, its key and any further types
            // reachable through those properties, which is why no property or key configuration
            // appears in this method. Its Namespace is never set, so every bound function and
            // action below is declared in the builder's default namespace, and clients that use
            // qualified operation names in URLs must use that namespace. Because the builder is a
            // local, nothing registered here outlives the call except through the returned model.
            var builder = new ODataConventionModelBuilder();
            // Every set in the long run follows one pattern. EntitySet<T>(name) makes T an entity
            // type and publishes it under name. The returned configuration is kept so that
            // operations can be bound to the set's entity type, through EntityType for a single
            // entity or EntityType.Collection for the whole set. The name string is the URL
            // segment clients use, so renaming it changes the public route and every string below
            // that refers to it. T must have a key the conventions can find, or building the model
            // fails.
            var adminActionConfigurations = builder.EntitySet<AdminActionConfiguration>("AdminActionConfigurations");
            // Collection.Function binds a parameterless function to the collection of the entity
            // type rather than to one keyed entity. As an OData function it is called with GET and
            // is meant to have no side effects. ReturnsFromEntitySet declares a single entity as
            // the result and ties it to the named set, so serialization can produce links for it.
            // The string must match the set registered just above; a different string makes the
            // builder register a second set of the same type under that other name.
            adminActionConfigurations.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AdminActionConfiguration>("AdminActionConfigurations");
            // delete is an OData action bound to the collection, so clients call it with POST and
            // send any arguments in the request body. The model declares no parameters for it. It
            // returns a collection of EntityExceptionDto values rather than entities, and names no
            // set for them. Every set in the long run binds its own action called delete, and the
            // same holds for Default. These do not clash, because OData tells bound operations of
            // the same name apart by the type they are bound to.
            adminActionConfigurations.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var adminActionPermissions = builder.EntitySet<AdminActionPermission>("AdminActionPermissions");
            adminActionPermissions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AdminActionPermission>("AdminActionPermissions");
            adminActionPermissions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The AdminUserProfiles configuration is kept because its entity type later receives a
            // per-entity Roles function and a collection-bound Current function. Current returns
            // from this set by name, so a rename here has to be repeated in that
            // ReturnsFromEntitySet string as well as in the Default function on the next line.
            var adminUserProfiles = builder.EntitySet<AdminUserProfile>("AdminUserProfiles");
            adminUserProfiles.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AdminUserProfile>("AdminUserProfiles");
            adminUserProfiles.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var adminUserProfilePasswords = builder.EntitySet<AdminUserProfilePassword>("AdminUserProfilePasswords");
            adminUserProfilePasswords.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AdminUserProfilePassword>("AdminUserProfilePasswords");
            adminUserProfilePasswords.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // AdminUserProfilePreferences later gains its own Current function. That one returns a
            // collection from this set, not the single entity that the AdminUserProfiles Current
            // function returns, so the two Current results are read differently by clients.
            var adminUserProfilePreferences = builder.EntitySet<AdminUserProfilePreference>("AdminUserProfilePreferences");
            adminUserProfilePreferences.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AdminUserProfilePreference>("AdminUserProfilePreferences");
            adminUserProfilePreferences.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // Affiliates is the first set that also gets archive. archive has exactly the shape of
            // delete: a collection-bound action, no declared parameters, and a collection of
            // EntityExceptionDto as the result. Traced for this set, the model gains the set
            // Affiliates, the function Default on Collection(Affiliate) returning one Affiliate
            // from Affiliates, and the actions delete and archive on Collection(Affiliate), each
            // returning Collection(EntityExceptionDto). A set without an archive line has no
            // archive action in the model, so no request can reach one on it.
            var affiliates = builder.EntitySet<Affiliate>("Affiliates");
            affiliates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Affiliate>("Affiliates");
            affiliates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            affiliates.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // ApplicationLogs is built over ApplicationLog. The ApplicationEsLogs set registered
            // near the end uses a different type under a different name, so the two sets share no
            // operations: only this one has Default and delete.
            var applicationLogs = builder.EntitySet<ApplicationLog>("ApplicationLogs");
            applicationLogs.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ApplicationLog>("ApplicationLogs");
            applicationLogs.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var applicationMessages = builder.EntitySet<ApplicationMessage>("ApplicationMessages");
            applicationMessages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ApplicationMessage>("ApplicationMessages");
            applicationMessages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // AttributeTypes is one of the sets that get archive as well as delete. As everywhere
            // in the run, archive is attached only because its line is present; nothing in the
            // builder adds it by convention.
            var attributeTypes = builder.EntitySet<AttributeType>("AttributeTypes");
            attributeTypes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AttributeType>("AttributeTypes");
            attributeTypes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            attributeTypes.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // The AttributeValues configuration is reused later for the ForProduct function, which
            // also returns entities from the AttributeValues set. The set name therefore appears
            // in three strings: the registration, Default and ForProduct. All three must change
            // together.
            var attributeValues = builder.EntitySet<AttributeValue>("AttributeValues");
            attributeValues.EntityType.Collection.Function("Default").ReturnsFromEntitySet<AttributeValue>("AttributeValues");
            attributeValues.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            attributeValues.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // Audits, like most sets in the run, gets only Default and delete. Each added line in
            // such a block becomes another operation in the published metadata, so the blocks are
            // copied line by line and trimmed rather than generated.
            var audits = builder.EntitySet<Audit>("Audits");
            audits.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Audit>("Audits");
            audits.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var badges = builder.EntitySet<Badge>("Badges");
            badges.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Badge>("Badges");
            badges.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var badgeAttributeValues = builder.EntitySet<BadgeAttributeValue>("BadgeAttributeValues");
            badgeAttributeValues.EntityType.Collection.Function("Default").ReturnsFromEntitySet<BadgeAttributeValue>("BadgeAttributeValues");
            badgeAttributeValues.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var badgeProducts = builder.EntitySet<BadgeProduct>("BadgeProducts");
            badgeProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<BadgeProduct>("BadgeProducts");
            badgeProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var billToAddressFields = builder.EntitySet<BillToAddressField>("BillToAddressFields");
            billToAddressFields.EntityType.Collection.Function("Default").ReturnsFromEntitySet<BillToAddressField>("BillToAddressFields");
            billToAddressFields.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The Brands configuration is reused for checkbrandspage and
            // unassignProductLinesProducts. checkbrandspage is a function bound to the collection.
            // unassignProductLinesProducts is an action bound to a single brand addressed by key.
            var brands = builder.EntitySet<Brand>("Brands");
            brands.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Brand>("Brands");
            brands.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // BrandCategoryImages is reused for the ManualProductImages function. Its results are
            // declared as coming from the Products set, not from this one, so its return type is
            // Product even though the function is bound to BrandCategoryImage.
            var brandCategoryImages = builder.EntitySet<BrandCategoryImage>("BrandCategoryImages");
            brandCategoryImages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<BrandCategoryImage>("BrandCategoryImages");
            brandCategoryImages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var budgetCalendars = builder.EntitySet<BudgetCalendar>("BudgetCalendars");
            budgetCalendars.EntityType.Collection.Function("Default").ReturnsFromEntitySet<BudgetCalendar>("BudgetCalendars");
            budgetCalendars.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var carriers = builder.EntitySet<Carrier>("Carriers");
            carriers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Carrier>("Carriers");
            carriers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var carrierPackages = builder.EntitySet<CarrierPackage>("CarrierPackages");
            carrierPackages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CarrierPackage>("CarrierPackages");
            carrierPackages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // CarrierPackages also gets archive. Among the carrier sets it is the only one that
            // does; CarrierZones, CarrierZonePostalCodeRanges and CarrierZoneRates have delete
            // alone.
            carrierPackages.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var carrierZones = builder.EntitySet<CarrierZone>("CarrierZones");
            carrierZones.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CarrierZone>("CarrierZones");
            carrierZones.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var carrierZonePostalCodeRanges = builder.EntitySet<CarrierZonePostalCodeRange>("CarrierZonePostalCodeRanges");
            carrierZonePostalCodeRanges.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CarrierZonePostalCodeRange>("CarrierZonePostalCodeRanges");
            carrierZonePostalCodeRanges.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var carrierZoneRates = builder.EntitySet<CarrierZoneRate>("CarrierZoneRates");
            carrierZoneRates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CarrierZoneRate>("CarrierZoneRates");
            carrierZoneRates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // A set name need not be built mechanically from the type name. Category is published
            // as Categories, and clients and other registrations reach it only through that
            // string. The configuration is kept for the per-entity CategoryPersonas action and the
            // collection function CategoriesWithParents added near the end.
            var categories = builder.EntitySet<Category>("Categories");
            categories.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Category>("Categories");
            categories.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            categories.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var categoryAttributeTypes = builder.EntitySet<CategoryAttributeType>("CategoryAttributeTypes");
            categoryAttributeTypes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryAttributeType>("CategoryAttributeTypes");
            categoryAttributeTypes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            categoryAttributeTypes.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var categoryAttributeValues = builder.EntitySet<CategoryAttributeValue>("CategoryAttributeValues");
            categoryAttributeValues.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryAttributeValue>("CategoryAttributeValues");
            categoryAttributeValues.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // CategoryPersonas is a set name here, and further down it is also the name of an
            // action bound to a single Category. The set lives in the entity container and the
            // action in the builder's namespace, so the two do not collide, although the action
            // returns Persona entities rather than CategoryPersona ones.
            var categoryPersonas = builder.EntitySet<CategoryPersona>("CategoryPersonas");
            categoryPersonas.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryPersona>("CategoryPersonas");
            categoryPersonas.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var categoryPersonaExtendeds = builder.EntitySet<CategoryPersonaExtended>("CategoryPersonaExtendeds");
            categoryPersonaExtendeds.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryPersonaExtended>("CategoryPersonaExtendeds");
            categoryPersonaExtendeds.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var categoryProducts = builder.EntitySet<CategoryProduct>("CategoryProducts");
            categoryProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryProduct>("CategoryProducts");
            categoryProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var categoryRelatedProducts = builder.EntitySet<CategoryRelatedProduct>("CategoryRelatedProducts");
            categoryRelatedProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryRelatedProduct>("CategoryRelatedProducts");
            categoryRelatedProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var categoryTaxExemptions = builder.EntitySet<CategoryTaxExemption>("CategoryTaxExemptions");
            categoryTaxExemptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CategoryTaxExemption>("CategoryTaxExemptions");
            categoryTaxExemptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var contents = builder.EntitySet<Content>("Contents");
            contents.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Content>("Contents");
            contents.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var contentItems = builder.EntitySet<ContentItem>("ContentItems");
            contentItems.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ContentItem>("ContentItems");
            contentItems.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var contentItemFields = builder.EntitySet<ContentItemField>("ContentItemFields");
            contentItemFields.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ContentItemField>("ContentItemFields");
            contentItemFields.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var contentManagers = builder.EntitySet<ContentManager>("ContentManagers");
            contentManagers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ContentManager>("ContentManagers");
            contentManagers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var contentPageStates = builder.EntitySet<ContentPageState>("ContentPageStates");
            contentPageStates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ContentPageState>("ContentPageStates");
            contentPageStates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // Countries is the set of Country entities. The plural is written out as a string, so
            // a type whose name ends in y or s still gets the spelling written here.
            var countries = builder.EntitySet<Country>("Countries");
            countries.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Country>("Countries");
            countries.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var countryVatRates = builder.EntitySet<CountryVatRate>("CountryVatRates");
            countryVatRates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CountryVatRate>("CountryVatRates");
            countryVatRates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var creditCardTransactions = builder.EntitySet<CreditCardTransaction>("CreditCardTransactions");
            creditCardTransactions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CreditCardTransaction>("CreditCardTransactions");
            creditCardTransactions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var currencies = builder.EntitySet<Currency>("Currencies");
            currencies.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Currency>("Currencies");
            currencies.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var currencyRates = builder.EntitySet<CurrencyRate>("CurrencyRates");
            currencyRates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CurrencyRate>("CurrencyRates");
            currencyRates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // Customers is referred to by name from the AvailableCustomers action on UserProfile
            // and from the ForMessage function on this same collection. Its entity type also gets
            // a per-entity userProfilesWithRolesFilter function. Renaming this set means updating
            // both return-set strings as well.
            var customers = builder.EntitySet<Customer>("Customers");
            customers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Customer>("Customers");
            customers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // Customers takes archive in addition to delete, so both bound actions on
            // Collection(Customer) return Collection(EntityExceptionDto), and clients tell them
            // apart only by name.
            customers.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var customerBudgets = builder.EntitySet<CustomerBudget>("CustomerBudgets");
            customerBudgets.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerBudget>("CustomerBudgets");
            customerBudgets.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerCarriers = builder.EntitySet<CustomerCarrier>("CustomerCarriers");
            customerCarriers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerCarrier>("CustomerCarriers");
            customerCarriers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerCostCodes = builder.EntitySet<CustomerCostCode>("CustomerCostCodes");
            customerCostCodes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerCostCode>("CustomerCostCodes");
            customerCostCodes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            customerCostCodes.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // The CustomerOrders configuration is kept for the Totals function added later. Totals
            // binds to one order addressed by key rather than to the collection.
            var customerOrders = builder.EntitySet<CustomerOrder>("CustomerOrders");
            customerOrders.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerOrder>("CustomerOrders");
            customerOrders.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerOrderGiftCards = builder.EntitySet<CustomerOrderGiftCard>("CustomerOrderGiftCards");
            customerOrderGiftCards.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerOrderGiftCard>("CustomerOrderGiftCards");
            customerOrderGiftCards.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerOrderPromotions = builder.EntitySet<CustomerOrderPromotion>("CustomerOrderPromotions");
            customerOrderPromotions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerOrderPromotion>("CustomerOrderPromotions");
            customerOrderPromotions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerOrderTaxes = builder.EntitySet<CustomerOrderTax>("CustomerOrderTaxes");
            customerOrderTaxes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerOrderTax>("CustomerOrderTaxes");
            customerOrderTaxes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerProducts = builder.EntitySet<CustomerProduct>("CustomerProducts");
            customerProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerProduct>("CustomerProducts");
            customerProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerProductSets = builder.EntitySet<CustomerProductSet>("CustomerProductSets");
            customerProductSets.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerProductSet>("CustomerProductSets");
            customerProductSets.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            customerProductSets.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var customerProductSetProducts = builder.EntitySet<CustomerProductSetProduct>("CustomerProductSetProducts");
            customerProductSetProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerProductSetProduct>("CustomerProductSetProducts");
            customerProductSetProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerProductVisibilityAdditions = builder.EntitySet<CustomerProductVisibilityAddition>("CustomerProductVisibilityAdditions");
            customerProductVisibilityAdditions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerProductVisibilityAddition>("CustomerProductVisibilityAdditions");
            customerProductVisibilityAdditions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerProductVisibilityExceptions = builder.EntitySet<CustomerProductVisibilityException>("CustomerProductVisibilityExceptions");
            customerProductVisibilityExceptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerProductVisibilityException>("CustomerProductVisibilityExceptions");
            customerProductVisibilityExceptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var customerUserProfiles = builder.EntitySet<CustomerUserProfile>("CustomerUserProfiles");
            customerUserProfiles.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomerUserProfile>("CustomerUserProfiles");
            customerUserProfiles.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The CustomProperties configuration is reused for the GetAll function near the end.
            // GetAll returns entities from a different set, CustomPropertyDtos, built over a DTO
            // type, so its results do not share this set's type or links.
            var customProperties = builder.EntitySet<CustomProperty>("CustomProperties");
            customProperties.EntityType.Collection.Function("Default").ReturnsFromEntitySet<CustomProperty>("CustomProperties");
            customProperties.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var dashboardPanelPositions = builder.EntitySet<DashboardPanelPosition>("DashboardPanelPositions");
            dashboardPanelPositions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<DashboardPanelPosition>("DashboardPanelPositions");
            dashboardPanelPositions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var databaseScripts = builder.EntitySet<DatabaseScript>("DatabaseScripts");
            databaseScripts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<DatabaseScript>("DatabaseScripts");
            databaseScripts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var dealers = builder.EntitySet<Dealer>("Dealers");
            dealers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Dealer>("Dealers");
            dealers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var dealerCategories = builder.EntitySet<DealerCategory>("DealerCategories");
            dealerCategories.EntityType.Collection.Function("Default").ReturnsFromEntitySet<DealerCategory>("DealerCategories");
            dealerCategories.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var dealerProducts = builder.EntitySet<DealerProduct>("DealerProducts");
            dealerProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<DealerProduct>("DealerProducts");
            dealerProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var documents = builder.EntitySet<Document>("Documents");
            documents.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Document>("Documents");
            documents.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailLists = builder.EntitySet<EmailList>("EmailLists");
            emailLists.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailList>("EmailLists");
            emailLists.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailMessages = builder.EntitySet<EmailMessage>("EmailMessages");
            emailMessages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailMessage>("EmailMessages");
            emailMessages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailMessageAddresses = builder.EntitySet<EmailMessageAddress>("EmailMessageAddresses");
            emailMessageAddresses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailMessageAddress>("EmailMessageAddresses");
            emailMessageAddresses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailMessageAttachments = builder.EntitySet<EmailMessageAttachment>("EmailMessageAttachments");
            emailMessageAttachments.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailMessageAttachment>("EmailMessageAttachments");
            emailMessageAttachments.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailMessageDeliveryAttempts = builder.EntitySet<EmailMessageDeliveryAttempt>("EmailMessageDeliveryAttempts");
            emailMessageDeliveryAttempts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailMessageDeliveryAttempt>("EmailMessageDeliveryAttempts");
            emailMessageDeliveryAttempts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailSubscribers = builder.EntitySet<EmailSubscriber>("EmailSubscribers");
            emailSubscribers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailSubscriber>("EmailSubscribers");
            emailSubscribers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var emailSubscriberEmailLists = builder.EntitySet<EmailSubscriberEmailList>("EmailSubscriberEmailLists");
            emailSubscriberEmailLists.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailSubscriberEmailList>("EmailSubscriberEmailLists");
            emailSubscriberEmailLists.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The EmailTemplates configuration is reused for the defaulttemplates function and the
            // createdefaulttemplate action. The first returns plain strings. The second takes a
            // string parameter named defaultTemplate.
            var emailTemplates = builder.EntitySet<EmailTemplate>("EmailTemplates");
            emailTemplates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EmailTemplate>("EmailTemplates");
            emailTemplates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var entityConfigurations = builder.EntitySet<EntityConfiguration>("EntityConfigurations");
            entityConfigurations.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EntityConfiguration>("EntityConfigurations");
            entityConfigurations.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var entityPermissions = builder.EntitySet<EntityPermission>("EntityPermissions");
            entityPermissions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<EntityPermission>("EntityPermissions");
            entityPermissions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The Experiments configuration is kept for the end action. end is bound to the
            // collection and picks its experiment through an experimentId parameter rather than
            // through the URL key.
            var experiments = builder.EntitySet<Experiment>("Experiments");
            experiments.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Experiment>("Experiments");
            experiments.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The ExperimentParticipants configuration is kept for the statistics function.
            // statistics is also bound to the collection and filtered by an experimentId
            // parameter, which it receives in the URL because it is a function.
            var experimentParticipants = builder.EntitySet<ExperimentParticipant>("ExperimentParticipants");
            experimentParticipants.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ExperimentParticipant>("ExperimentParticipants");
            experimentParticipants.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var giftCards = builder.EntitySet<GiftCard>("GiftCards");
            giftCards.EntityType.Collection.Function("Default").ReturnsFromEntitySet<GiftCard>("GiftCards");
            giftCards.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // GiftCards takes archive as well. GiftCardTransactions, registered next, has delete
            // only, so the archive action exists for the cards and not for their transactions.
            giftCards.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var giftCardTransactions = builder.EntitySet<GiftCardTransaction>("GiftCardTransactions");
            giftCardTransactions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<GiftCardTransaction>("GiftCardTransactions");
            giftCardTransactions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var globalSynonyms = builder.EntitySet<GlobalSynonym>("GlobalSynonyms");
            globalSynonyms.EntityType.Collection.Function("Default").ReturnsFromEntitySet<GlobalSynonym>("GlobalSynonyms");
            globalSynonyms.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var htmlRedirects = builder.EntitySet<HtmlRedirect>("HtmlRedirects");
            htmlRedirects.EntityType.Collection.Function("Default").ReturnsFromEntitySet<HtmlRedirect>("HtmlRedirects");
            htmlRedirects.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var integrationConnections = builder.EntitySet<IntegrationConnection>("IntegrationConnections");
            integrationConnections.EntityType.Collection.Function("Default").ReturnsFromEntitySet<IntegrationConnection>("IntegrationConnections");
            integrationConnections.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var integrationJobs = builder.EntitySet<IntegrationJob>("IntegrationJobs");
            integrationJobs.EntityType.Collection.Function("Default").ReturnsFromEntitySet<IntegrationJob>("IntegrationJobs");
            integrationJobs.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var integrationJobLogs = builder.EntitySet<IntegrationJobLog>("IntegrationJobLogs");
            integrationJobLogs.EntityType.Collection.Function("Default").ReturnsFromEntitySet<IntegrationJobLog>("IntegrationJobLogs");
            integrationJobLogs.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var integrationJobParameters = builder.EntitySet<IntegrationJobParameter>("IntegrationJobParameters");
            integrationJobParameters.EntityType.Collection.Function("Default").ReturnsFromEntitySet<IntegrationJobParameter>("IntegrationJobParameters");
            integrationJobParameters.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var invoiceHistories = builder.EntitySet<InvoiceHistory>("InvoiceHistories");
            invoiceHistories.EntityType.Collection.Function("Default").ReturnsFromEntitySet<InvoiceHistory>("InvoiceHistories");
            invoiceHistories.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var invoiceHistoryLines = builder.EntitySet<InvoiceHistoryLine>("InvoiceHistoryLines");
            invoiceHistoryLines.EntityType.Collection.Function("Default").ReturnsFromEntitySet<InvoiceHistoryLine>("InvoiceHistoryLines");
            invoiceHistoryLines.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var invoiceHistoryTaxes = builder.EntitySet<InvoiceHistoryTax>("InvoiceHistoryTaxes");
            invoiceHistoryTaxes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<InvoiceHistoryTax>("InvoiceHistoryTaxes");
            invoiceHistoryTaxes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var jobDefinitions = builder.EntitySet<JobDefinition>("JobDefinitions");
            jobDefinitions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<JobDefinition>("JobDefinitions");
            jobDefinitions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var jobDefinitionParameters = builder.EntitySet<JobDefinitionParameter>("JobDefinitionParameters");
            jobDefinitionParameters.EntityType.Collection.Function("Default").ReturnsFromEntitySet<JobDefinitionParameter>("JobDefinitionParameters");
            jobDefinitionParameters.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var jobDefinitionSteps = builder.EntitySet<JobDefinitionStep>("JobDefinitionSteps");
            jobDefinitionSteps.EntityType.Collection.Function("Default").ReturnsFromEntitySet<JobDefinitionStep>("JobDefinitionSteps");
            jobDefinitionSteps.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var jobDefinitionStepFieldMaps = builder.EntitySet<JobDefinitionStepFieldMap>("JobDefinitionStepFieldMaps");
            jobDefinitionStepFieldMaps.EntityType.Collection.Function("Default").ReturnsFromEntitySet<JobDefinitionStepFieldMap>("JobDefinitionStepFieldMaps");
            jobDefinitionStepFieldMaps.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var jobDefinitionStepParameters = builder.EntitySet<JobDefinitionStepParameter>("JobDefinitionStepParameters");
            jobDefinitionStepParameters.EntityType.Collection.Function("Default").ReturnsFromEntitySet<JobDefinitionStepParameter>("JobDefinitionStepParameters");
            jobDefinitionStepParameters.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var languages = builder.EntitySet<Language>("Languages");
            languages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Language>("Languages");
            languages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var localTaxRates = builder.EntitySet<LocalTaxRate>("LocalTaxRates");
            localTaxRates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<LocalTaxRate>("LocalTaxRates");
            localTaxRates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var localTaxRateTaxExemptions = builder.EntitySet<LocalTaxRateTaxExemption>("LocalTaxRateTaxExemptions");
            localTaxRateTaxExemptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<LocalTaxRateTaxExemption>("LocalTaxRateTaxExemptions");
            localTaxRateTaxExemptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The type is written with its full namespace instead of relying on the using
            // directives. That pins this set to the Message class in the Data.Entities namespace.
            // With a bare name, C# would report an ambiguity if more than one imported namespace
            // declared a type called Message. The same qualified name is repeated in the Default
            // function's ReturnsFromEntitySet.
            var messages = builder.EntitySet<Jalnotec.Data.Entities.Message>("Messages");
            messages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Jalnotec.Data.Entities.Message>("Messages");
            messages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var messageAudits = builder.EntitySet<MessageAudit>("MessageAudits");
            messageAudits.EntityType.Collection.Function("Default").ReturnsFromEntitySet<MessageAudit>("MessageAudits");
            messageAudits.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // This set's name is the singular MessageStatus, spelled like its type rather than
            // pluralised like the neighbouring sets. URLs for it use that exact spelling. The
            // Default function's return-set string must stay identical to it, or a second set
            // would be registered.
            var messageStatuses = builder.EntitySet<MessageStatus>("MessageStatus");
            messageStatuses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<MessageStatus>("MessageStatus");
            messageStatuses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var messageTargets = builder.EntitySet<MessageTarget>("MessageTargets");
            messageTargets.EntityType.Collection.Function("Default").ReturnsFromEntitySet<MessageTarget>("MessageTargets");
            messageTargets.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var mobiusThemes = builder.EntitySet<MobiusTheme>("MobiusThemes");
            mobiusThemes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<MobiusTheme>("MobiusThemes");
            mobiusThemes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var nodes = builder.EntitySet<Node>("Nodes");
            nodes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Node>("Nodes");
            nodes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderHistories = builder.EntitySet<OrderHistory>("OrderHistories");
            orderHistories.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderHistory>("OrderHistories");
            orderHistories.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderHistoryLines = builder.EntitySet<OrderHistoryLine>("OrderHistoryLines");
            orderHistoryLines.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderHistoryLine>("OrderHistoryLines");
            orderHistoryLines.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderHistoryPromotions = builder.EntitySet<OrderHistoryPromotion>("OrderHistoryPromotions");
            orderHistoryPromotions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderHistoryPromotion>("OrderHistoryPromotions");
            orderHistoryPromotions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderHistoryTaxes = builder.EntitySet<OrderHistoryTax>("OrderHistoryTaxes");
            orderHistoryTaxes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderHistoryTax>("OrderHistoryTaxes");
            orderHistoryTaxes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderLines = builder.EntitySet<OrderLine>("OrderLines");
            orderLines.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderLine>("OrderLines");
            orderLines.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderLineRequisitions = builder.EntitySet<OrderLineRequisition>("OrderLineRequisitions");
            orderLineRequisitions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderLineRequisition>("OrderLineRequisitions");
            orderLineRequisitions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderLineRfqs = builder.EntitySet<OrderLineRfq>("OrderLineRfqs");
            orderLineRfqs.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderLineRfq>("OrderLineRfqs");
            orderLineRfqs.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderLineVats = builder.EntitySet<OrderLineVat>("OrderLineVats");
            orderLineVats.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderLineVat>("OrderLineVats");
            orderLineVats.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderPromotionCodes = builder.EntitySet<OrderPromotionCode>("OrderPromotionCodes");
            orderPromotionCodes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderPromotionCode>("OrderPromotionCodes");
            orderPromotionCodes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var orderStatusMappings = builder.EntitySet<OrderStatusMapping>("OrderStatusMappings");
            orderStatusMappings.EntityType.Collection.Function("Default").ReturnsFromEntitySet<OrderStatusMapping>("OrderStatusMappings");
            orderStatusMappings.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // Pages, PageStates, PageStateContexts, PageTemporaries, PageUrls and PageVersions are
            // separate sets with separate entity types. The model itself states no link between
            // them beyond whatever navigation properties the conventions find on those types.
            var pages = builder.EntitySet<Page>("Pages");
            pages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Page>("Pages");
            pages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var pageStates = builder.EntitySet<PageState>("PageStates");
            pageStates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PageState>("PageStates");
            pageStates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var pageStateContexts = builder.EntitySet<PageStateContext>("PageStateContexts");
            pageStateContexts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PageStateContext>("PageStateContexts");
            pageStateContexts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var pageTemporaries = builder.EntitySet<PageTemporary>("PageTemporaries");
            pageTemporaries.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PageTemporary>("PageTemporaries");
            pageTemporaries.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var pageUrls = builder.EntitySet<PageUrl>("PageUrls");
            pageUrls.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PageUrl>("PageUrls");
            pageUrls.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var pageVersions = builder.EntitySet<PageVersion>("PageVersions");
            pageVersions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PageVersion>("PageVersions");
            pageVersions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var paymentMethods = builder.EntitySet<PaymentMethod>("PaymentMethods");
            paymentMethods.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PaymentMethod>("PaymentMethods");
            paymentMethods.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            paymentMethods.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // Personas is the return set of the CategoryPersonas action bound to Category, so that
            // action's results are serialized as Persona entities of this set. This set also takes
            // archive.
            var personas = builder.EntitySet<Persona>("Personas");
            personas.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Persona>("Personas");
            personas.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            personas.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var plugins = builder.EntitySet<Plugin>("Plugins");
            plugins.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Plugin>("Plugins");
            plugins.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            plugins.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var priceMatrices = builder.EntitySet<PriceMatrix>("PriceMatrices");
            priceMatrices.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PriceMatrix>("PriceMatrices");
            priceMatrices.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            priceMatrices.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // The Products configuration is reused for the isdiscontinued and unitofmeasures
            // functions. The name Products is also the return set of ManualProductImages and
            // DynamicProducts, which are bound to other types. Products takes archive as well as
            // delete.
            var products = builder.EntitySet<Product>("Products");
            products.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Product>("Products");
            products.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            products.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var productAlsoPurchasedWiths = builder.EntitySet<ProductAlsoPurchasedWith>("ProductAlsoPurchasedWiths");
            productAlsoPurchasedWiths.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductAlsoPurchasedWith>("ProductAlsoPurchasedWiths");
            productAlsoPurchasedWiths.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productAttributeValues = builder.EntitySet<ProductAttributeValue>("ProductAttributeValues");
            productAttributeValues.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductAttributeValue>("ProductAttributeValues");
            productAttributeValues.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The ProductImages configuration is kept for the setsortorders action. That action
            // receives full ProductImage entities in a collection parameter rather than ids.
            var productImages = builder.EntitySet<ProductImage>("ProductImages");
            productImages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductImage>("ProductImages");
            productImages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productKitSections = builder.EntitySet<ProductKitSection>("ProductKitSections");
            productKitSections.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductKitSection>("ProductKitSections");
            productKitSections.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productKitSectionOptions = builder.EntitySet<ProductKitSectionOption>("ProductKitSectionOptions");
            productKitSectionOptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductKitSectionOption>("ProductKitSectionOptions");
            productKitSectionOptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productLines = builder.EntitySet<ProductLine>("ProductLines");
            productLines.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductLine>("ProductLines");
            productLines.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productRelatedProducts = builder.EntitySet<ProductRelatedProduct>("ProductRelatedProducts");
            productRelatedProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductRelatedProduct>("ProductRelatedProducts");
            productRelatedProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productTaxExemptions = builder.EntitySet<ProductTaxExemption>("ProductTaxExemptions");
            productTaxExemptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductTaxExemption>("ProductTaxExemptions");
            productTaxExemptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productTopSellers = builder.EntitySet<ProductTopSeller>("ProductTopSellers");
            productTopSellers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductTopSeller>("ProductTopSellers");
            productTopSellers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productUnitOfMeasures = builder.EntitySet<ProductUnitOfMeasure>("ProductUnitOfMeasures");
            productUnitOfMeasures.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductUnitOfMeasure>("ProductUnitOfMeasures");
            productUnitOfMeasures.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var productWarehouses = builder.EntitySet<ProductWarehouse>("ProductWarehouses");
            productWarehouses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ProductWarehouse>("ProductWarehouses");
            productWarehouses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The Promotions configuration is reused for the per-entity results action. That
            // action takes PromotionResult entities, the element type of the PromotionResults set
            // registered just below. The later PromotionResultTypes set is built over
            // PromotionResultDto, a different type.
            var promotions = builder.EntitySet<Promotion>("Promotions");
            promotions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Promotion>("Promotions");
            promotions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            promotions.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var promotionResults = builder.EntitySet<PromotionResult>("PromotionResults");
            promotionResults.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PromotionResult>("PromotionResults");
            promotionResults.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var propertyAttributeConfigurations = builder.EntitySet<PropertyAttributeConfiguration>("PropertyAttributeConfigurations");
            propertyAttributeConfigurations.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PropertyAttributeConfiguration>("PropertyAttributeConfigurations");
            propertyAttributeConfigurations.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // As with Messages, the type is fully qualified so that this set is built over the
            // PropertyConfiguration class in Data.Entities. A bare name could otherwise be
            // ambiguous among the imported namespaces.
            var propertyConfigurations = builder.EntitySet<Jalnotec.Data.Entities.PropertyConfiguration>("PropertyConfigurations");
            propertyConfigurations.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Jalnotec.Data.Entities.PropertyConfiguration>("PropertyConfigurations");
            propertyConfigurations.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var propertyPermissions = builder.EntitySet<PropertyPermission>("PropertyPermissions");
            propertyPermissions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PropertyPermission>("PropertyPermissions");
            propertyPermissions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutCustomerUserProfileMaps = builder.EntitySet<PunchOutCustomerUserProfileMap>("PunchOutCustomerUserProfileMaps");
            punchOutCustomerUserProfileMaps.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutCustomerUserProfileMap>("PunchOutCustomerUserProfileMaps");
            punchOutCustomerUserProfileMaps.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutOrderRequests = builder.EntitySet<PunchOutOrderRequest>("PunchOutOrderRequests");
            punchOutOrderRequests.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutOrderRequest>("PunchOutOrderRequests");
            punchOutOrderRequests.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutOrderRequestExtrinsics = builder.EntitySet<PunchOutOrderRequestExtrinsic>("PunchOutOrderRequestExtrinsics");
            punchOutOrderRequestExtrinsics.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutOrderRequestExtrinsic>("PunchOutOrderRequestExtrinsics");
            punchOutOrderRequestExtrinsics.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutOrderRequestItemOuts = builder.EntitySet<PunchOutOrderRequestItemOut>("PunchOutOrderRequestItemOuts");
            punchOutOrderRequestItemOuts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutOrderRequestItemOut>("PunchOutOrderRequestItemOuts");
            punchOutOrderRequestItemOuts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutOrderRequestItemOutExtrinsics = builder.EntitySet<PunchOutOrderRequestItemOutExtrinsic>("PunchOutOrderRequestItemOutExtrinsics");
            punchOutOrderRequestItemOutExtrinsics.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutOrderRequestItemOutExtrinsic>("PunchOutOrderRequestItemOutExtrinsics");
            punchOutOrderRequestItemOutExtrinsics.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutOrderRequestMessages = builder.EntitySet<PunchOutOrderRequestMessage>("PunchOutOrderRequestMessages");
            punchOutOrderRequestMessages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutOrderRequestMessage>("PunchOutOrderRequestMessages");
            punchOutOrderRequestMessages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutSessions = builder.EntitySet<PunchOutSession>("PunchOutSessions");
            punchOutSessions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutSession>("PunchOutSessions");
            punchOutSessions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutSessionAccesses = builder.EntitySet<PunchOutSessionAccess>("PunchOutSessionAccesses");
            punchOutSessionAccesses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutSessionAccess>("PunchOutSessionAccesses");
            punchOutSessionAccesses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutSessionExtrinsics = builder.EntitySet<PunchOutSessionExtrinsic>("PunchOutSessionExtrinsics");
            punchOutSessionExtrinsics.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutSessionExtrinsic>("PunchOutSessionExtrinsics");
            punchOutSessionExtrinsics.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutSessionItemIns = builder.EntitySet<PunchOutSessionItemIn>("PunchOutSessionItemIns");
            punchOutSessionItemIns.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutSessionItemIn>("PunchOutSessionItemIns");
            punchOutSessionItemIns.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var punchOutSetupRequests = builder.EntitySet<PunchOutSetupRequest>("PunchOutSetupRequests");
            punchOutSetupRequests.EntityType.Collection.Function("Default").ReturnsFromEntitySet<PunchOutSetupRequest>("PunchOutSetupRequests");
            punchOutSetupRequests.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroups = builder.EntitySet<RestrictionGroup>("RestrictionGroups");
            restrictionGroups.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroup>("RestrictionGroups");
            restrictionGroups.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupCustomers = builder.EntitySet<RestrictionGroupCustomer>("RestrictionGroupCustomers");
            restrictionGroupCustomers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupCustomer>("RestrictionGroupCustomers");
            restrictionGroupCustomers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupCustomerAdditions = builder.EntitySet<RestrictionGroupCustomerAddition>("RestrictionGroupCustomerAdditions");
            restrictionGroupCustomerAdditions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupCustomerAddition>("RestrictionGroupCustomerAdditions");
            restrictionGroupCustomerAdditions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupCustomerExceptions = builder.EntitySet<RestrictionGroupCustomerException>("RestrictionGroupCustomerExceptions");
            restrictionGroupCustomerExceptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupCustomerException>("RestrictionGroupCustomerExceptions");
            restrictionGroupCustomerExceptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupProducts = builder.EntitySet<RestrictionGroupProduct>("RestrictionGroupProducts");
            restrictionGroupProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupProduct>("RestrictionGroupProducts");
            restrictionGroupProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupProductAdditions = builder.EntitySet<RestrictionGroupProductAddition>("RestrictionGroupProductAdditions");
            restrictionGroupProductAdditions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupProductAddition>("RestrictionGroupProductAdditions");
            restrictionGroupProductAdditions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupProductExceptions = builder.EntitySet<RestrictionGroupProductException>("RestrictionGroupProductExceptions");
            restrictionGroupProductExceptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupProductException>("RestrictionGroupProductExceptions");
            restrictionGroupProductExceptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var restrictionGroupWebsites = builder.EntitySet<RestrictionGroupWebsite>("RestrictionGroupWebsites");
            restrictionGroupWebsites.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RestrictionGroupWebsite>("RestrictionGroupWebsites");
            restrictionGroupWebsites.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // RuleClauses supplies the element type for the rules action on RuleManagers. That
            // action takes RuleClause entities in a collection parameter named ruleClauses.
            var ruleClauses = builder.EntitySet<RuleClause>("RuleClauses");
            ruleClauses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RuleClause>("RuleClauses");
            ruleClauses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var ruleManagers = builder.EntitySet<RuleManager>("RuleManagers");
            ruleManagers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RuleManager>("RuleManagers");
            ruleManagers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var ruleTypes = builder.EntitySet<RuleType>("RuleTypes");
            ruleTypes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RuleType>("RuleTypes");
            ruleTypes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var ruleTypeOptions = builder.EntitySet<RuleTypeOption>("RuleTypeOptions");
            ruleTypeOptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<RuleTypeOption>("RuleTypeOptions");
            ruleTypeOptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var salespersons = builder.EntitySet<Salesperson>("Salespersons");
            salespersons.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Salesperson>("Salespersons");
            salespersons.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var searchBoosts = builder.EntitySet<SearchBoost>("SearchBoosts");
            searchBoosts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SearchBoost>("SearchBoosts");
            searchBoosts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var searchStopwords = builder.EntitySet<SearchStopword>("SearchStopwords");
            searchStopwords.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SearchStopword>("SearchStopwords");
            searchStopwords.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var searchSynonyms = builder.EntitySet<SearchSynonym>("SearchSynonyms");
            searchSynonyms.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SearchSynonym>("SearchSynonyms");
            searchSynonyms.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var searchTermRedirects = builder.EntitySet<SearchTermRedirect>("SearchTermRedirects");
            searchTermRedirects.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SearchTermRedirect>("SearchTermRedirects");
            searchTermRedirects.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            searchTermRedirects.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var shipCharges = builder.EntitySet<ShipCharge>("ShipCharges");
            shipCharges.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipCharge>("ShipCharges");
            shipCharges.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipments = builder.EntitySet<Shipment>("Shipments");
            shipments.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Shipment>("Shipments");
            shipments.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipmentPackages = builder.EntitySet<ShipmentPackage>("ShipmentPackages");
            shipmentPackages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipmentPackage>("ShipmentPackages");
            shipmentPackages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipmentPackageLines = builder.EntitySet<ShipmentPackageLine>("ShipmentPackageLines");
            shipmentPackageLines.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipmentPackageLine>("ShipmentPackageLines");
            shipmentPackageLines.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipRates = builder.EntitySet<ShipRate>("ShipRates");
            shipRates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipRate>("ShipRates");
            shipRates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipRules = builder.EntitySet<ShipRule>("ShipRules");
            shipRules.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipRule>("ShipRules");
            shipRules.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipToAddressFields = builder.EntitySet<ShipToAddressField>("ShipToAddressFields");
            shipToAddressFields.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipToAddressField>("ShipToAddressFields");
            shipToAddressFields.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var shipVias = builder.EntitySet<ShipVia>("ShipVias");
            shipVias.EntityType.Collection.Function("Default").ReturnsFromEntitySet<ShipVia>("ShipVias");
            shipVias.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            shipVias.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var specifications = builder.EntitySet<Specification>("Specifications");
            specifications.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Specification>("Specifications");
            specifications.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            specifications.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var states = builder.EntitySet<State>("States");
            states.EntityType.Collection.Function("Default").ReturnsFromEntitySet<State>("States");
            states.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            states.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var stateTaxExemptions = builder.EntitySet<StateTaxExemption>("StateTaxExemptions");
            stateTaxExemptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<StateTaxExemption>("StateTaxExemptions");
            stateTaxExemptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var styleClasses = builder.EntitySet<StyleClass>("StyleClasses");
            styleClasses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<StyleClass>("StyleClasses");
            styleClasses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            styleClasses.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var styleTraits = builder.EntitySet<StyleTrait>("StyleTraits");
            styleTraits.EntityType.Collection.Function("Default").ReturnsFromEntitySet<StyleTrait>("StyleTraits");
            styleTraits.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var styleTraitValues = builder.EntitySet<StyleTraitValue>("StyleTraitValues");
            styleTraitValues.EntityType.Collection.Function("Default").ReturnsFromEntitySet<StyleTraitValue>("StyleTraitValues");
            styleTraitValues.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var styleTraitValueProducts = builder.EntitySet<StyleTraitValueProduct>("StyleTraitValueProducts");
            styleTraitValueProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<StyleTraitValueProduct>("StyleTraitValueProducts");
            styleTraitValueProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var subscriptions = builder.EntitySet<Subscription>("Subscriptions");
            subscriptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Subscription>("Subscriptions");
            subscriptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            subscriptions.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var subscriptionLines = builder.EntitySet<SubscriptionLine>("SubscriptionLines");
            subscriptionLines.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SubscriptionLine>("SubscriptionLines");
            subscriptionLines.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var subscriptionProducts = builder.EntitySet<SubscriptionProduct>("SubscriptionProducts");
            subscriptionProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SubscriptionProduct>("SubscriptionProducts");
            subscriptionProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var systemLists = builder.EntitySet<SystemList>("SystemLists");
            systemLists.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SystemList>("SystemLists");
            systemLists.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            systemLists.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var systemListValues = builder.EntitySet<SystemListValue>("SystemListValues");
            systemListValues.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SystemListValue>("SystemListValues");
            systemListValues.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            systemListValues.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // SystemSettings collects more extra operations than most sets. It gets the batch,
            // restore and test actions and the Groups and assignaclanguages functions, all bound
            // to the collection, so none of them addresses a single setting by key.
            var systemSettings = builder.EntitySet<SystemSetting>("SystemSettings");
            systemSettings.EntityType.Collection.Function("Default").ReturnsFromEntitySet<SystemSetting>("SystemSettings");
            systemSettings.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var taxExemptions = builder.EntitySet<TaxExemption>("TaxExemptions");
            taxExemptions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<TaxExemption>("TaxExemptions");
            taxExemptions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            taxExemptions.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            // The Themes configuration is reused for the theme actions and one function near the
            // end. Every one of them is bound to the collection, so the theme they act on is
            // chosen by a themeId parameter or by the resource ids passed in, never by a key in
            // the URL.
            var themes = builder.EntitySet<Theme>("Themes");
            themes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Theme>("Themes");
            themes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var translationDictionaries = builder.EntitySet<TranslationDictionary>("TranslationDictionaries");
            translationDictionaries.EntityType.Collection.Function("Default").ReturnsFromEntitySet<TranslationDictionary>("TranslationDictionaries");
            translationDictionaries.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The TranslationProperties configuration is reused for the forentity function.
            // forentity returns entities from the separate TranslationPropertyDtos set, not from
            // this one.
            var translationProperties = builder.EntitySet<TranslationProperty>("TranslationProperties");
            translationProperties.EntityType.Collection.Function("Default").ReturnsFromEntitySet<TranslationProperty>("TranslationProperties");
            translationProperties.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var userPaymentProfiles = builder.EntitySet<UserPaymentProfile>("UserPaymentProfiles");
            userPaymentProfiles.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserPaymentProfile>("UserPaymentProfiles");
            userPaymentProfiles.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The UserProfiles configuration is kept for the per-entity Roles function, the
            // collection-bound Current function, and the AllowedWebsites, Approvers and
            // AvailableCustomers actions. Approvers and Current also return entities from this set
            // by name.
            var userProfiles = builder.EntitySet<UserProfile>("UserProfiles");
            userProfiles.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserProfile>("UserProfiles");
            userProfiles.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var userProfileEmailLists = builder.EntitySet<UserProfileEmailList>("UserProfileEmailLists");
            userProfileEmailLists.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserProfileEmailList>("UserProfileEmailLists");
            userProfileEmailLists.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var userProfileWebsites = builder.EntitySet<UserProfileWebsite>("UserProfileWebsites");
            userProfileWebsites.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserProfileWebsite>("UserProfileWebsites");
            userProfileWebsites.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var userProfileWishListFavorites = builder.EntitySet<UserProfileWishListFavorite>("UserProfileWishListFavorites");
            userProfileWishListFavorites.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserProfileWishListFavorite>("UserProfileWishListFavorites");
            userProfileWishListFavorites.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var userProfileWishListHides = builder.EntitySet<UserProfileWishListHide>("UserProfileWishListHides");
            userProfileWishListHides.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserProfileWishListHide>("UserProfileWishListHides");
            userProfileWishListHides.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var userProfileWishListTags = builder.EntitySet<UserProfileWishListTag>("UserProfileWishListTags");
            userProfileWishListTags.EntityType.Collection.Function("Default").ReturnsFromEntitySet<UserProfileWishListTag>("UserProfileWishListTags");
            userProfileWishListTags.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var vatCodes = builder.EntitySet<VatCode>("VatCodes");
            vatCodes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VatCode>("VatCodes");
            vatCodes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var vendors = builder.EntitySet<Vendor>("Vendors");
            vendors.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Vendor>("Vendors");
            vendors.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var versionHistories = builder.EntitySet<VersionHistory>("VersionHistories");
            versionHistories.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VersionHistory>("VersionHistories");
            versionHistories.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var versionHistoryActions = builder.EntitySet<VersionHistoryAction>("VersionHistoryActions");
            versionHistoryActions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VersionHistoryAction>("VersionHistoryActions");
            versionHistoryActions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var vmiBins = builder.EntitySet<VmiBin>("VmiBins");
            vmiBins.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VmiBin>("VmiBins");
            vmiBins.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            vmiBins.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var vmiCounts = builder.EntitySet<VmiCount>("VmiCounts");
            vmiCounts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VmiCount>("VmiCounts");
            vmiCounts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var vmiLocations = builder.EntitySet<VmiLocation>("VmiLocations");
            vmiLocations.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VmiLocation>("VmiLocations");
            vmiLocations.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            vmiLocations.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var vmiNotes = builder.EntitySet<VmiNote>("VmiNotes");
            vmiNotes.EntityType.Collection.Function("Default").ReturnsFromEntitySet<VmiNote>("VmiNotes");
            vmiNotes.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var warehouses = builder.EntitySet<Warehouse>("Warehouses");
            warehouses.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Warehouse>("Warehouses");
            warehouses.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            warehouses.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var warehouseAlternates = builder.EntitySet<WarehouseAlternate>("WarehouseAlternates");
            warehouseAlternates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WarehouseAlternate>("WarehouseAlternates");
            warehouseAlternates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var warehouseWebsites = builder.EntitySet<WarehouseWebsite>("WarehouseWebsites");
            warehouseWebsites.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WarehouseWebsite>("WarehouseWebsites");
            warehouseWebsites.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The Websites configuration is reused for IsMicrositeUrlInUseByContent and
            // userProfilesWithRolesFilter. The name Websites is also the return set of the
            // AllowedWebsites action on UserProfile.
            var websites = builder.EntitySet<Website>("Websites");
            websites.EntityType.Collection.Function("Default").ReturnsFromEntitySet<Website>("Websites");
            websites.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            websites.EntityType.Collection.Action("archive").ReturnsCollection<EntityExceptionDto>();
            var websiteAllowedCustomers = builder.EntitySet<WebsiteAllowedCustomer>("WebsiteAllowedCustomers");
            websiteAllowedCustomers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteAllowedCustomer>("WebsiteAllowedCustomers");
            websiteAllowedCustomers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteCarriers = builder.EntitySet<WebsiteCarrier>("WebsiteCarriers");
            websiteCarriers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteCarrier>("WebsiteCarriers");
            websiteCarriers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteCountries = builder.EntitySet<WebsiteCountry>("WebsiteCountries");
            websiteCountries.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteCountry>("WebsiteCountries");
            websiteCountries.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteCurrencies = builder.EntitySet<WebsiteCurrency>("WebsiteCurrencies");
            websiteCurrencies.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteCurrency>("WebsiteCurrencies");
            websiteCurrencies.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteDealers = builder.EntitySet<WebsiteDealer>("WebsiteDealers");
            websiteDealers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteDealer>("WebsiteDealers");
            websiteDealers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteLanguages = builder.EntitySet<WebsiteLanguage>("WebsiteLanguages");
            websiteLanguages.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteLanguage>("WebsiteLanguages");
            websiteLanguages.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteProductCrossSells = builder.EntitySet<WebsiteProductCrossSell>("WebsiteProductCrossSells");
            websiteProductCrossSells.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteProductCrossSell>("WebsiteProductCrossSells");
            websiteProductCrossSells.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websitePromotions = builder.EntitySet<WebsitePromotion>("WebsitePromotions");
            websitePromotions.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsitePromotion>("WebsitePromotions");
            websitePromotions.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteSitemaps = builder.EntitySet<WebsiteSitemap>("WebsiteSitemaps");
            websiteSitemaps.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteSitemap>("WebsiteSitemaps");
            websiteSitemaps.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var websiteStates = builder.EntitySet<WebsiteState>("WebsiteStates");
            websiteStates.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WebsiteState>("WebsiteStates");
            websiteStates.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // The WishLists configuration is kept for the per-entity DynamicProducts function,
            // which returns entities from the Products set.
            var wishLists = builder.EntitySet<WishList>("WishLists");
            wishLists.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WishList>("WishLists");
            wishLists.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var wishListCustomers = builder.EntitySet<WishListCustomer>("WishListCustomers");
            wishListCustomers.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WishListCustomer>("WishListCustomers");
            wishListCustomers.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var wishListEmailSchedules = builder.EntitySet<WishListEmailSchedule>("WishListEmailSchedules");
            wishListEmailSchedules.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WishListEmailSchedule>("WishListEmailSchedules");
            wishListEmailSchedules.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var wishListProducts = builder.EntitySet<WishListProduct>("WishListProducts");
            wishListProducts.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WishListProduct>("WishListProducts");
            wishListProducts.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            var wishListShares = builder.EntitySet<WishListShare>("WishListShares");
            wishListShares.EntityType.Collection.Function("Default").ReturnsFromEntitySet<WishListShare>("WishListShares");
            wishListShares.EntityType.Collection.Action("delete").ReturnsCollection<EntityExceptionDto>();
            // From here the sets are built over DTO, form and log types, and none of them gets
            // Default, delete or archive. EntitySet still makes each type an entity type, so each
            // still needs a key the conventions can find. ReturnsCollection gives back the
            // function's configuration, so Parameter adds entityName to PropertyValidations. The
            // chain ends on the parameter's configuration, which is discarded. entityName is a
            // function argument and is passed in the URL.
            var entityDefinitions = builder.EntitySet<EntityDefinitionDto>("EntityDefinitions");
            entityDefinitions.EntityType.Collection.Function("PropertyValidations").ReturnsCollection<PropertyValidationDto>().Parameter<string>("entityName");
            // PropertyDefinitions and CriteriaTypes are registered with no bound operations. The
            // model only describes them as queryable sets of their DTO types, and what a request
            // returns depends on the controller that serves each name.
            var propertyDefinitions = builder.EntitySet<PropertyDefinitionDto>("PropertyDefinitions");
            var criteriaTypes = builder.EntitySet<CriteriaTypeDto>("CriteriaTypes");
            // GetAll is kept in a variable because its two parameters and its return set are added
            // in separate statements. The order of these calls does not matter, since nothing is
            // turned into the model until the builder is asked for it at the end. Both parameters
            // are declared, so a call has to supply parentId as a Guid and parentEntityName as a
            // string in the URL.
            var customProperties_GetAll = customProperties.EntityType.Collection.Function("GetAll");
            customProperties_GetAll.Parameter<Guid>("parentId");
            customProperties_GetAll.Parameter<string>("parentEntityName");
            // CustomPropertyDtos is not registered by any other statement in this method. Naming
            // it in ReturnsCollectionFromEntitySet makes the builder register a set of
            // CustomPropertyDto under that name, so the set appears in the metadata only because
            // of this call.
            customProperties_GetAll.ReturnsCollectionFromEntitySet<CustomPropertyDto>("CustomPropertyDtos");
            // These registrations discard the configuration they return, because nothing is bound
            // to them afterwards. They only publish their types as sets. PromotionResultTypes, for
            // example, exposes PromotionResultDto under a name that does not follow the type's
            // name.
            builder.EntitySet<PromotionResultDto>("PromotionResultTypes");
            builder.EntitySet<Form>("Forms");
            builder.EntitySet<RatingServiceDto>("RatingServices");
            builder.EntitySet<SpireLogs.SpireLog>("SpireLogs");
            // ApplicationEsLogs and IntegrationJobEsLogs are their own sets over their own log
            // types, separate from ApplicationLogs and IntegrationJobLogs above, and unlike those
            // they carry no Default or delete operations.
            builder.EntitySet<ApplicationEsLog>("ApplicationEsLogs");
            builder.EntitySet<IntegrationJobEsLog>("IntegrationJobEsLogs");
            // Inside the Jalnotec.Admin.Controllers namespace, the partial name Core.Security is
            // resolved by searching outward from this namespace for the first namespace called
            // Core. A new Core namespace nearer to this file would change which SsoClientDto the
            // set is built over.
            builder.EntitySet<Core.Security.SsoClientDto>("SsoClients");
            // TranslationPropertyDtos is also the return set of the forentity function. Because
            // the set is registered here with the same name and type, that later
            // ReturnsCollectionFromEntitySet call finds this set rather than creating another.
            builder.EntitySet<TranslationPropertyDto>("TranslationPropertyDtos");
            builder.EntitySet<SearchBoostAnalyzerDto>("SearchBoostAnalyzers");
            // Totals is bound to the entity type, not to its collection, so clients call it on one
            // order addressed by key. Returns<OrderTotal> declares a single value of that type,
            // with no entity set behind it.
            customerOrders.EntityType.Function("Totals").Returns<OrderTotal>();
            // Roles is a set over RoleDto. Its BuiltIn function returns a collection of plain
            // strings, so the result carries no entity links and needs no set.
            var roles = builder.EntitySet<RoleDto>("Roles");
            roles.EntityType.Collection.Function("BuiltIn").ReturnsCollection<string>();
            // This Roles function is bound to one UserProfile and returns strings. It shares its
            // name with the Roles set above, but a set and a bound function occupy different
            // places in the model and do not conflict.
            userProfiles.EntityType.Function("Roles").ReturnsCollection<string>();
            // Current is bound to the collection and declares no key or parameter, so the URL does
            // not identify which profile comes back; that choice is left to the handling
            // controller. The result is marked as a UserProfile entity of the UserProfiles set.
            userProfiles.EntityType.Collection.Function("Current").ReturnsFromEntitySet<UserProfile>("UserProfiles");
            // AllowedWebsites, Approvers and AvailableCustomers are declared as actions, not
            // functions, so clients call them with POST on one profile addressed by key. Their
            // results come from the Websites, UserProfiles and Customers sets, all of which are
            // registered above.
            userProfiles.EntityType.Action("AllowedWebsites").ReturnsCollectionFromEntitySet<Website>("Websites");
            userProfiles.EntityType.Action("Approvers").ReturnsCollectionFromEntitySet<UserProfile>("UserProfiles");
            userProfiles.EntityType.Action("AvailableCustomers").ReturnsCollectionFromEntitySet<Customer>("Customers");
            // AdminUserProfile receives Roles and Current functions of the same shape as
            // UserProfile's. Because they are bound to a different entity type, the shared names
            // do not conflict.
            adminUserProfiles.EntityType.Function("Roles").ReturnsCollection<string>();
            adminUserProfiles.EntityType.Collection.Function("Current").ReturnsFromEntitySet<AdminUserProfile>("AdminUserProfiles");
            // Unlike the AdminUserProfiles Current function, this Current returns a collection of
            // preferences from the AdminUserProfilePreferences set, and it is likewise bound to
            // the collection with no parameters.
            adminUserProfilePreferences.EntityType.Collection.Function("Current").ReturnsCollectionFromEntitySet<AdminUserProfilePreference>("AdminUserProfilePreferences");
            // end declares one Guid parameter and no return type, so the model shows it as
            // returning nothing. As an action, experimentId is read from the JSON request body,
            // for example a body with experimentId set to a Guid string.
            experiments.EntityType.Collection.Action("end").Parameter<Guid>("experimentId");
            // results is bound to a single Promotion addressed by key. Its body carries a
            // collection of PromotionResult entities under the name promotionResults. It declares
            // no return type.
            promotions.EntityType.Action("results").CollectionParameter<PromotionResult>("promotionResults");
            // rules follows the same shape as results: bound to one RuleManager, with a body
            // collection of RuleClause entities named ruleClauses and no return type.
            ruleManagers.EntityType.Action("rules").CollectionParameter<RuleClause>("ruleClauses");
            // setsortorders is bound to the ProductImage collection. It takes whole ProductImage
            // entities under images, so clients send the images themselves rather than a list of
            // ids and positions.
            productImages.EntityType.Collection.Action("setsortorders").CollectionParameter<ProductImage>("images");
            // batch is bound to the settings collection. It takes a collection of SystemSettingDto
            // under settings and a nullable Guid under websiteId, so a body may carry null for
            // websiteId. What null means is decided by the controller, not by the model.
            var systemSettings_batch = systemSettings.EntityType.Collection.Action("batch");
            systemSettings_batch.CollectionParameter<SystemSettingDto>("settings");
            systemSettings_batch.Parameter<Guid?>("websiteId");
            // restore declares exactly the same parameter names and types as batch, so a client
            // can build one request body and send it to either action.
            var systemSettings_restore = systemSettings.EntityType.Collection.Action("restore");
            systemSettings_restore.CollectionParameter<SystemSettingDto>("settings");
            systemSettings_restore.Parameter<Guid?>("websiteId");
            // test takes a single string named settingsGroup in its body and declares no return
            // type.
            systemSettings.EntityType.Collection.Action("test").Parameter<string>("settingsGroup");
            // saveresources takes a collection of ThemeVersionResourceViewModel under resources
            // and a required Guid named themeId. The view model type is pulled into the model
            // through this parameter alone.
            var themes_saveresources = themes.EntityType.Collection.Action("saveresources");
            themes_saveresources.CollectionParameter<ThemeVersionResourceViewModel>("resources");
            themes_saveresources.Parameter<Guid>("themeId");
            // publishresources takes two Guid collections, frontEndResourceIds and
            // contentItemTemplateIds, plus a string comment. It has no themeId, so the themes
            // involved follow from the resource ids sent.
            var themes_publishresources = themes.EntityType.Collection.Action("publishresources");
            themes_publishresources.CollectionParameter<Guid>("frontEndResourceIds");
            themes_publishresources.CollectionParameter<Guid>("contentItemTemplateIds");
            themes_publishresources.Parameter<string>("comment");
            // clonetheme takes the source themeId and the name and description to use, all in the
            // body. It declares no return type, so the model states no result for the clone.
            var themes_clonetheme = themes.EntityType.Collection.Action("clonetheme");
            themes_clonetheme.Parameter<Guid>("themeId");
            themes_clonetheme.Parameter<string>("name");
            themes_clonetheme.Parameter<string>("description");
            // clonethemeversion takes a theme and one of its versions by id. publish is a nullable
            // bool, so true, false and null are all valid body values.
            var themes_clonethemeversion = themes.EntityType.Collection.Action("clonethemeversion");
            themes_clonethemeversion.Parameter<Guid>("themeId");
            themes_clonethemeversion.Parameter<Guid>("themeVersionId");
            themes_clonethemeversion.Parameter<bool?>("publish");
            // publish takes the same themeId and themeVersionId pair as clonethemeversion, plus a
            // comment string.
            var themes_publish = themes.EntityType.Collection.Action("publish");
            themes_publish.Parameter<Guid>("themeId");
            themes_publish.Parameter<Guid>("themeVersionId");
            themes_publish.Parameter<string>("comment");
            // recompile takes only a themeId in its body.
            themes.EntityType.Collection.Action("recompile").Parameter<Guid>("themeId");
            // This function returns Theme entities from the Themes set and takes a Guid collection
            // named FrontEndResourceIds. Because it is a function, that list is passed in the URL
            // rather than a body. Its capital F differs from the frontEndResourceIds parameter of
            // publishresources, and each operation matches only its own spelling.
            themes.EntityType.Collection.Function("requiresrecompilewithfrontendresources").ReturnsCollectionFromEntitySet<Theme>("Themes").CollectionParameter<Guid>("FrontEndResourceIds");
            // Returns<bool> gives back the function's configuration, so Parameter attaches
            // productId to isdiscontinued. The chain's final value is the parameter's
            // configuration and is discarded. productId is a required Guid supplied in the URL.
            products.EntityType.Collection.Function("isdiscontinued").Returns<bool>().Parameter<Guid>("productId");
            // unitofmeasures returns UnitOfMeasureDto values with no set behind them. Its
            // productId is a nullable Guid, so a URL may pass the literal null for it.
            products.EntityType.Collection.Function("unitofmeasures").ReturnsCollection<UnitOfMeasureDto>().Parameter<Guid?>("productId");
            // ForProduct returns entities from AttributeValues and takes a Guid named ProductId.
            // The capital P is part of the parameter name that URLs must use.
            attributeValues.EntityType.Collection.Function("ForProduct").ReturnsCollectionFromEntitySet<AttributeValue>("AttributeValues").Parameter<Guid>("ProductId");
            // ForMessage returns Customer entities from Customers, chosen through a Guid named
            // MessageId.
            customers.EntityType.Collection.Function("ForMessage").ReturnsCollectionFromEntitySet<Customer>("Customers").Parameter<Guid>("MessageId");
            // userProfilesWithRolesFilter is bound to one Customer. ReturnsCollection<UserProfile>
            // names no entity set, unlike Approvers, which returns UserProfile entities from
            // UserProfiles.
            customers.EntityType.Function("userProfilesWithRolesFilter").ReturnsCollection<UserProfile>();
            // Groups returns one SystemSettingGroupsResult value and takes a nullable websiteId,
            // so null is a valid URL argument.
            systemSettings.EntityType.Collection.Function("Groups").Returns<SystemSettingGroupsResult>().Parameter<Guid?>("websiteId");
            // assignaclanguages declares no parameters and returns a collection of AcLanguagesDto
            // values.
            systemSettings.EntityType.Collection.Function("assignaclanguages").ReturnsCollection<AcLanguagesDto>();
            // forentity returns TranslationPropertyDto entities from TranslationPropertyDtos,
            // selected by the string entityName in the URL.
            translationProperties.EntityType.Collection.Function("forentity").ReturnsCollectionFromEntitySet<TranslationPropertyDto>("TranslationPropertyDtos").Parameter<string>("entityName");
            // defaulttemplates returns plain strings. Its values are the kind of string that
            // createdefaulttemplate accepts in its defaultTemplate parameter.
            emailTemplates.EntityType.Collection.Function("defaulttemplates").ReturnsCollection<string>();
            experimentParticipants.EntityType.Collection.Function("statistics").ReturnsCollection<ExperimentParticipantStatisticsDto>().Parameter<Guid>("experimentId");
            // createdefaulttemplate takes a defaultTemplate string and a nullable websiteId in its
            // body, so a request may omit a site by sending null.
            var emailTemplates_createdefaulttemplate = emailTemplates.EntityType.Collection.Action("createdefaulttemplate");
            emailTemplates_createdefaulttemplate.Parameter<string>("defaultTemplate");
            emailTemplates_createdefaulttemplate.Parameter<Guid?>("websiteId");
            // CategoryPersonas is an action bound to one Category and called with POST. It returns
            // Persona entities from the Personas set, not CategoryPersona rows.
            categories.EntityType.Action("CategoryPersonas").ReturnsCollectionFromEntitySet<Persona>("Personas");
            // CategoryNode is a type nested in CategoriesController. ReturnsCollection brings it
            // into the model through this function alone, since it is registered nowhere else in
            // this method.
            categories.EntityType.Collection.Function("CategoriesWithParents").ReturnsCollection<CategoriesController.CategoryNode>();
            // IsMicrositeUrlInUseByContent declares no parameters and returns a single bool, so
            // the model gives callers no way to pass the URL being checked.
            websites.EntityType.Collection.Function("IsMicrositeUrlInUseByContent").Returns<bool>();
            // userProfilesWithRolesFilter repeats the Customer function's shape on one Website.
            // The two share a name but not a binding type, so they remain separate operations.
            websites.EntityType.Function("userProfilesWithRolesFilter").ReturnsCollection<UserProfile>();
            // checkbrandspage returns a bool and takes a nullable websiteId in the URL.
            brands.EntityType.Collection.Function("checkbrandspage").Returns<bool>().Parameter<Guid?>("websiteId");
            // unassignProductLinesProducts is bound to one Brand. It takes its productIds as
            // strings, not Guids, so the body carries them as JSON strings.
            brands.EntityType.Action("unassignProductLinesProducts").CollectionParameter<string>("productIds");
            // ManualProductImages is kept in a variable so that two required Guid parameters can
            // be added. Its results are Product entities from the Products set.
            var brandCategoryImages_ManualProductImages = brandCategoryImages.EntityType.Collection.Function("ManualProductImages").ReturnsCollectionFromEntitySet<Product>("Products");
            // BrandId and ParentCategoryId are both non-nullable, so the URL must supply both for
            // the function to match.
            brandCategoryImages_ManualProductImages.Parameter<Guid>("BrandId");
            brandCategoryImages_ManualProductImages.Parameter<Guid>("ParentCategoryId");
            // DynamicProducts is bound to one WishList and returns Product entities from Products.
            wishLists.EntityType.Function("DynamicProducts").ReturnsCollectionFromEntitySet<Product>("Products");
            // EnableLowerCamelCase registers a step that runs while the model is built, so it must
            // be called before GetEdmModel. It is aimed at property names. The set, operation and
            // parameter names written above keep the casing they have here.
            builder.EnableLowerCamelCase();
            // GetEdmModel applies the conventions to every registered type, adds reachable types,
            // and runs the camel-case step. It then returns the finished model. A registered
            // entity type with no discoverable key, or a set name reused for a different type,
            // surfaces here or at the registration, not at request time.
            return builder.GetEdmModel();
        }
    }
}
