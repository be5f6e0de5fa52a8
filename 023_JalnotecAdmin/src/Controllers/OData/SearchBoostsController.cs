/*
 * Adds search-boost behavior on top of the generated controller: listing first runs the injected
 * default-data loader on the controller's unit of work and then returns the base listing, and
 * patching refuses to turn IsQueryable off on boosts marked IsQueryingRequired.
 */
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Extensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Microsoft.AspNet.OData;
using System;
using System.Web;
using System.Web.Http;

namespace Jalnotec.Admin.Controllers.OData
{
	public partial class SearchBoostsController
	{
		protected readonly ISearchDefaultDataLoader SearchDefaultDataLoader;

		public SearchBoostsController(
			IUnitOfWorkFactory unitOfWorkFactory,
			Lazy<IEntityDefinitionProvider> entityDefinitionProvider,
			ISearchDefaultDataLoader searchDefaultDataLoader
			) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
			this.SearchDefaultDataLoader = searchDefaultDataLoader;
		}


		public override IHttpActionResult Get()
		{
			this.SearchDefaultDataLoader.AddCustomPropertySearchBoosts(UnitOfWork);
			return base.Get();
		}
		
		protected override void PrePatch(Delta<SearchBoost> delta, SearchBoost entity)
		{
			// Runs before base.PrePatch, so a refused patch stops ahead of any base pre-patch
			// work.
			this.PreventModificationsToSystemField(delta, entity);
			base.PrePatch(delta, entity);
		}

		private void PreventModificationsToSystemField(Delta<SearchBoost> delta, SearchBoost entity)
		{
			if (!delta.PropertyChanged(nameof(SearchBoost.IsQueryable)))
			{
				return;
			}

			var newIsIndexableValue = delta.GetInstance().IsQueryable;

			// Only a delta that includes IsQueryable and sets it false on a required entity throws
			// 403; leaving the field out or setting it true passes.
			if (!newIsIndexableValue && entity.IsQueryingRequired)
			{
				throw new HttpException((int)System.Net.HttpStatusCode.Forbidden, "This field is required to be queryable.");
			}
		}
	}
}
