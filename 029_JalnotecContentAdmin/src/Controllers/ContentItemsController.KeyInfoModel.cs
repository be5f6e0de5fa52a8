/*
 * Holds key information about a content item inside the controller: future rollback and publish
 * dates, an experiment flag and an optional experiment identifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Http;
using System.Web.Mvc;
using Jalnotec.Common;
using Jalnotec.Common.Providers;
using Jalnotec.ContentAdmin.Models.ContentItems;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Security;
using Jalnotec.Core.Plugins.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Mvc;
using Newtonsoft.Json;

namespace Jalnotec.ContentAdmin.Controllers
{
	public partial class ContentItemsController : BaseController
	{
		protected partial class KeyInfoModel
		{
			/// <summary>
			/// The rollback dates are built only when Value is first read; with no initializer this
			/// property is null until assigned.
			/// </summary>
			public Lazy<IList<DateTimeOffset>> FutureRollbackDates { get; set; }

			/// <summary>
			/// Starts as an empty list, so callers can enumerate or add dates without a null check.
			/// </summary>
			public IList<DateTimeOffset> FuturePublishedDates { get; set; } = new List<DateTimeOffset>();

			public bool IsExperiment { get; set; }

			public Guid? ExperimentId { get; set; }
		}
	}
}
