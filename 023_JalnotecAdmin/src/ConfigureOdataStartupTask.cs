/*
 * Startup task that, unless admin access is disabled, registers the admin OData endpoint on the
 * Web API configuration and then aligns the EntityConfiguration table with the entity definitions.
 * Both steps finish on the calling thread before Run returns. UpdateEntityConfiguration takes its
 * unit of work and definition provider as arguments.
 */
namespace Jalnotec.Admin
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.Http;
	using System.Threading;
	using System.Web.Http;
	using System.Web.Http.Filters;
	using System.Web.Http.Validation;

	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.Controllers;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Admin.Providers;
	using Jalnotec.Admin.Routing;
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.BootStrapper;
	using Jalnotec.Core.Interfaces.BootStrapper;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Data.Entities;

	using Microsoft.AspNet.OData.Extensions;
	using Microsoft.AspNet.OData.Formatter.Serialization;
	using Microsoft.AspNet.OData.Routing.Conventions;
	using Microsoft.OData;
	using Microsoft.OData.Edm;

	using Owin;

	[BootStrapperOrder(25)]
	public class ConfigureOdataStartupTask : IStartupTask
	{
		private IUnitOfWorkFactory unitOfWorkFactory;

		public ConfigureOdataStartupTask(IUnitOfWorkFactory unitOfWorkFactory)
		{
			this.unitOfWorkFactory = unitOfWorkFactory;
		}

		public const string ODataRouteName = "AdminOData";
		public const string ODataRoutePrefix = "api/v1/admin";

		/// <summary>
		/// Returns after configuration finishes, so the admin route is mapped before requests
		/// arrive.
		/// </summary>
		public void Run(IAppBuilder app, HttpConfiguration config)
		{
			// When admin access is disabled, no route, handler, filter or table change is made.
			if (AdminContext.DisableAdminAccess)
			{
				return;
			}

			this.InitializeInBackground(config);
		}

		private void InitializeInBackground(HttpConfiguration config)
		{
			config.MessageHandlers.Add(new ForwardedProtocolHeadersHandler());
			config.EnableDependencyInjection();

			// Enables $count, $filter, $orderby, $expand and $select, with MaxTop(null) leaving
			// $top unbounded. It then maps the route under api/v1/admin with singleton services
			// for the model, routing conventions, serialization and request handling.
			config
				.Count()
				.Filter()
				.OrderBy()
				.Expand()
				.Select()
				.MaxTop(null)
				.MapODataServiceRoute(ODataRouteName, ODataRoutePrefix, builder => builder.AddService(ServiceLifetime.Singleton, sp => ODataEdmModelProvider.EdmModel)
					.AddService<IEnumerable<IODataRoutingConvention>>(ServiceLifetime.Singleton, s => ODataRoutingConventions.CreateDefault().Prepend(new EntitySetAttributeRoutingConvention(ODataRouteName, config)).ToList())
					.AddService<ODataSerializerProvider>(ServiceLifetime.Singleton, s => new SecureODataSerializerProvider(s))
					.AddService<HttpMessageHandler>(ServiceLifetime.Singleton, sp => config.CreateODataRouting()));

			config.Services.Replace(typeof(ModelValidatorProvider), new EntityDefinitionModelValidatorProvider());
			config.SetTimeZoneInfo(TimeZoneInfo.Utc);
			config.Filters.Add(new AdminApiMetadataFilter());

			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			var entityDefinitionProvider = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>();
			// Runs after route setup, using a unit of work from the injected factory.
			UpdateEntityConfiguration(unitOfWork, entityDefinitionProvider);
		}

		internal static void UpdateEntityConfiguration(IUnitOfWork unitOfWork, IEntityDefinitionProvider entityDefinitionProvider)
		{
			var entityConfigurationRepository = unitOfWork.GetRepository<EntityConfiguration>();
			var entityDefinitionNames = entityDefinitionProvider.GetEntities().Select(o => o.Name).ToList();
			var entityConfigurationNames = entityConfigurationRepository.GetTableAsNoTracking().Select(o => o.Name).ToList();
			// Names match ignoring case. Example: definitions [Product, Category] and rows
			// [product, Widget] insert only Category, and Widget is deleted below.
			foreach (var s in entityDefinitionNames.Where(o => !entityConfigurationNames.Any(p => p.EqualsIgnoreCase(o))).ToList())
			{
				entityConfigurationRepository.Insert(new EntityConfiguration { Name = s });
			}

			// Inserts are saved before the removal pass. Removal candidates come only from the
			// names read before the inserts.
			unitOfWork.Save();

			var removedEntityNames = entityConfigurationNames.Where(o => !entityDefinitionNames.Any(p => p.EqualsIgnoreCase(o))).ToList();
			if (removedEntityNames.Any())
			{
				entityConfigurationRepository.GetTable().Where(o => removedEntityNames.Contains(o.Name)).ToList().Each(o => entityConfigurationRepository.Delete(o));
			}

			unitOfWork.Save();
		}
	}
}
