// Namespaces that files of the other parts import and that hold no type of this build: they
// stand here so that those imports resolve. One named like a type, or Jalnotec.Core.Data, is left
// out: it would hide that type, or Jalnotec.Data, from the files of the namespaces around it.
namespace Jalnotec.Core.ActionResults
{
}

namespace Jalnotec.Core.ApplicationDictionary.Conditions
{
}

namespace Jalnotec.Core.ApplicationDictionary.Entities
{
}

namespace Jalnotec.Core.ApplicationDictionary.Services
{
}

namespace Jalnotec.Core.Applications
{
}

namespace Jalnotec.Core.BasePages.GlobalPages
{
}

namespace Jalnotec.Core.Conditions.ConditionProperty
{
}

namespace Jalnotec.Core.Context.Api.Owin
{
}

namespace Jalnotec.Core.Context.Api.Web
{
}

namespace Jalnotec.Core.Context.Contexts
{
}

namespace Jalnotec.Core.Context.Impl
{
}

namespace Jalnotec.Core.Context.Providers
{
}

namespace Jalnotec.Core.Context.Security.Impl
{
}

namespace Jalnotec.Core.Context.Services.Interfaces
{
}

namespace Jalnotec.Core.Context.Web
{
}

namespace Jalnotec.Core.Context.WebApi
{
}

namespace Jalnotec.Core.Converters
{
}

namespace Jalnotec.Core.CryptoService
{
}

namespace Jalnotec.Core.Database
{
}

namespace Jalnotec.Core.DbMigration
{
}

namespace Jalnotec.Core.Domain
{
}

namespace Jalnotec.Core.Encryption
{
}

namespace Jalnotec.Core.EntityDataSources
{
}

namespace Jalnotec.Core.EntityJoins
{
}

namespace Jalnotec.Core.EntityModels.EntityRelationships
{
}

namespace Jalnotec.Core.EqualityComparers
{
}

namespace Jalnotec.Core.Errors
{
}

namespace Jalnotec.Core.Fakes
{
}

namespace Jalnotec.Core.FileUpload.Interfaces
{
}

namespace Jalnotec.Core.Globalization
{
}

namespace Jalnotec.Core.Helpers
{
}

namespace Jalnotec.Core.Logging
{
}

namespace Jalnotec.Core.Membership
{
}

namespace Jalnotec.Core.Messaging
{
}

namespace Jalnotec.Core.Pagination
{
}

namespace Jalnotec.Core.Plugins.Aspects
{
}

namespace Jalnotec.Core.Plugins.Attributes
{
}

namespace Jalnotec.Core.Plugins.Clonable
{
}

namespace Jalnotec.Core.Plugins.Collections
{
}

namespace Jalnotec.Core.Plugins.Content.Attributes
{
}

namespace Jalnotec.Core.Plugins.ContentProvider
{
}

namespace Jalnotec.Core.Plugins.ContentSecurity
{
}

namespace Jalnotec.Core.Plugins.Dashboards
{
}

namespace Jalnotec.Core.Plugins.DataAccess.HtmlSanitization
{
}

namespace Jalnotec.Core.Plugins.DataAnnotation
{
}

namespace Jalnotec.Core.Plugins.Dependency
{
}

namespace Jalnotec.Core.Plugins.DependencyInjection
{
}

namespace Jalnotec.Core.Plugins.Dynamic
{
}

namespace Jalnotec.Core.Plugins.ETL
{
}

namespace Jalnotec.Core.Plugins.EmailApproval
{
}

namespace Jalnotec.Core.Plugins.Emailing
{
}

namespace Jalnotec.Core.Plugins.EntitySearch
{
}

namespace Jalnotec.Core.Plugins.EntityUtilities.Handlers
{
}

namespace Jalnotec.Core.Plugins.Extensions
{
}

namespace Jalnotec.Core.Plugins.Factory
{
}

namespace Jalnotec.Core.Plugins.HtmlContentProcessor
{
}

namespace Jalnotec.Core.Plugins.HtmlHelpers
{
}

namespace Jalnotec.Core.Plugins.HttpCollection
{
}

namespace Jalnotec.Core.Plugins.HttpRest.Models
{
}

namespace Jalnotec.Core.Plugins.ImageResizing
{
}

namespace Jalnotec.Core.Plugins.ImportExport
{
}

namespace Jalnotec.Core.Plugins.Localization
{
}

namespace Jalnotec.Core.Plugins.Metadata
{
}

namespace Jalnotec.Core.Plugins.Parameters
{
}

namespace Jalnotec.Core.Plugins.Password
{
}

namespace Jalnotec.Core.Plugins.PaymentGateway.Exceptions
{
}

namespace Jalnotec.Core.Plugins.Pipelines.Attributes
{
}

namespace Jalnotec.Core.Plugins.Pipelines.ContentProcessor
{
}

namespace Jalnotec.Core.Plugins.Pipelines.Parameters
{
}

namespace Jalnotec.Core.Plugins.Pipelines.Pipes.RunSearch
{
}

namespace Jalnotec.Core.Plugins.Pipelines.PromotionEngine
{
}

namespace Jalnotec.Core.Plugins.Pipelines.Results
{
}

namespace Jalnotec.Core.Plugins.Pricing.DataMerge
{
}

namespace Jalnotec.Core.Plugins.PrioritizedPluginFactory
{
}

namespace Jalnotec.Core.Plugins.ProductRequest.DataMerge
{
}

namespace Jalnotec.Core.Plugins.Profiles
{
}

namespace Jalnotec.Core.Plugins.RestPlus
{
}

namespace Jalnotec.Core.Plugins.Rfp
{
}

namespace Jalnotec.Core.Plugins.Routing
{
}

namespace Jalnotec.Core.Plugins.Scripting
{
}

namespace Jalnotec.Core.Plugins.Search.Commands
{
}

namespace Jalnotec.Core.Plugins.Search.ElasticEntity
{
}

namespace Jalnotec.Core.Plugins.Search.Extensions
{
}

namespace Jalnotec.Core.Plugins.Search.Searchable
{
}

namespace Jalnotec.Core.Plugins.Search.Solr
{
}

namespace Jalnotec.Core.Plugins.SearchList
{
}

namespace Jalnotec.Core.Plugins.TemplateWidgets
{
}

namespace Jalnotec.Core.Plugins.Utilities.Expressions
{
}

namespace Jalnotec.Core.Plugins.Utilities.Extensions
{
}

namespace Jalnotec.Core.Plugins.Utilities.SortStrategies
{
}

namespace Jalnotec.Core.Plugins.Validation
{
}

namespace Jalnotec.Core.Plugins.VelocityTemplate
{
}

namespace Jalnotec.Core.PowerTools
{
}

namespace Jalnotec.Core.Providers.Dto
{
}

namespace Jalnotec.Core.Providers.Interfaces
{
}

namespace Jalnotec.Core.References.Plugins.PersonBuilderEntities
{
}

namespace Jalnotec.Core.RssFeed
{
}

namespace Jalnotec.Core.ServiceBus
{
}

namespace Jalnotec.Core.Services.Collections
{
}

namespace Jalnotec.Core.Services.DataTablesService
{
}

namespace Jalnotec.Core.Services.Handlers.Attributes
{
}

namespace Jalnotec.Core.Services.Handlers.Installation
{
}

namespace Jalnotec.Core.Services.Handlers.Parameters
{
}

namespace Jalnotec.Core.Services.Results
{
}

namespace Jalnotec.Core.Services.RuleEngine.Contexts
{
}

namespace Jalnotec.Core.Services.RuleEngine.Rules
{
}

namespace Jalnotec.Core.Services.Rules
{
}

namespace Jalnotec.Core.Services.ValueLookup
{
}

namespace Jalnotec.Core.Services.ValueSelect
{
}

namespace Jalnotec.Core.SessionState
{
}

namespace Jalnotec.Core.StateHandling.PipelineObjects
{
}

namespace Jalnotec.Core.StaticHtml.Helpers
{
}

namespace Jalnotec.Core.SystemSetting.Attributes
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Accounts
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ApplicationDictionary
{
}

namespace Jalnotec.Core.SystemSetting.Groups.BrandAndTheme
{
}

namespace Jalnotec.Core.SystemSetting.Groups.CarouselSettings
{
}

namespace Jalnotec.Core.SystemSetting.Groups.CategoryAndProductPages
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Commerce
{
}

namespace Jalnotec.Core.SystemSetting.Groups.CommerceCloud
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Common
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ContentAdmin
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ContentManagement
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ContentSecurity
{
}

namespace Jalnotec.Core.SystemSetting.Groups.DataProtection
{
}

namespace Jalnotec.Core.SystemSetting.Groups.General
{
}

namespace Jalnotec.Core.SystemSetting.Groups.GeneralSettingGroup
{
}

namespace Jalnotec.Core.SystemSetting.Groups.GeneralSettings
{
}

namespace Jalnotec.Core.SystemSetting.Groups.HomepageMerchandising
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Icons
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ImageSetting
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Infrastructure
{
}

namespace Jalnotec.Core.SystemSetting.Groups.InventoryIntegration
{
}

namespace Jalnotec.Core.SystemSetting.Groups.MessageProfiles
{
}

namespace Jalnotec.Core.SystemSetting.Groups.PlatformSettings
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Plugins.Display
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ProductCatalog
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Products
{
}

namespace Jalnotec.Core.SystemSetting.Groups.QuickOrder
{
}

namespace Jalnotec.Core.SystemSetting.Groups.RequisitionLists
{
}

namespace Jalnotec.Core.SystemSetting.Groups.ResponsivePage
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SearchEngineOptimization
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SearchIndexer
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SearchIndexes
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Setup
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SharedSettings
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SiteCommerce
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SiteConfiguration
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SiteManagement
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SiteMessages.StandardPipelines.GeoIpRedirect
{
}

namespace Jalnotec.Core.SystemSetting.Groups.SiteStyleSetting
{
}

namespace Jalnotec.Core.SystemSetting.Groups.StructuredData
{
}

namespace Jalnotec.Core.SystemSetting.Groups.UserInterface
{
}

namespace Jalnotec.Core.SystemSetting.Groups.UserManagement
{
}

namespace Jalnotec.Core.SystemSetting.Groups.WarehousePickup
{
}

namespace Jalnotec.Core.SystemSetting.Groups.Websites
{
}

namespace Jalnotec.Core.Translation.Providers
{
}

namespace Jalnotec.Core.Translation.Services.Parameters
{
}

namespace Jalnotec.Core.Translation.Services.Results
{
}

namespace Jalnotec.Core.Translation.TranslationServices.Dictionary
{
}

namespace Jalnotec.Core.Translation.TranslationSettings
{
}

namespace Jalnotec.Core.Translation.TranslationSources.Widgets
{
}

namespace Jalnotec.Core.TypeConversion
{
}

namespace Jalnotec.Core.UI.Utilities.Storefront
{
}

namespace Jalnotec.Core.UrlBuilders
{
}

namespace Jalnotec.Core.ViewModelMapping
{
}

namespace Jalnotec.Core.Web.Responses
{
}

namespace Jalnotec.Core.Web.Routing
{
}

namespace Jalnotec.Core.WebApi.Api.Extensions
{
}

namespace Jalnotec.Core.WebApi.Attributes
{
}

namespace Jalnotec.Core.WebApi.ExceptionHandling
{
}

namespace Jalnotec.Core.WebApi.FileHandlers
{
}

namespace Jalnotec.Core.WebApi.Hypermedia
{
}

namespace Jalnotec.Core.WebApi.Validation.Attributes
{
}

namespace Jalnotec.Core.WebFramework.Contents
{
}

namespace Jalnotec.Core.WebFramework.Navigation
{
}

namespace Jalnotec.Core.WebFramework.Routing
{
}

namespace Jalnotec.Core.WebFramework.Security.CustomerAccess
{
}

namespace Jalnotec.Core.WebPageHelpers
{
}

namespace Jalnotec.Core.WebPages.HelperClasses
{
}

namespace Jalnotec.Core.WebUtilities
{
}

namespace Jalnotec.Core.WebUtility
{
}

namespace Jalnotec.Core.Websites.UrlBuilding
{
}

namespace Jalnotec.Core.Widgets
{
}
