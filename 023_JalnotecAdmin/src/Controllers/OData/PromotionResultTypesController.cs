/*
 * Lists every promotion result service registered with the dependency locator as a DTO for the
 * admin UI, sorted by display name. Each DTO carries the service's dependency name, its display
 * name and its parameter descriptions. Requests without an admin user profile are refused with 401
 * before any service is resolved. Parameter labels are translated. Lookup parameters get their
 * entity's pluralized name from the current user's entity definitions, or an empty string when the
 * lookup object is blank.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Dtos;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Context;
using Jalnotec.Core.Fakes;
using Jalnotec.Core.Interfaces.AdminLocalization;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("promotionresulttypes")]
    public class PromotionResultTypesController : ODataController
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;
        private IAdminTranslationLocalizer adminTranslationLocalizer;

        public PromotionResultTypesController(IDependencyLocator dependencyLocator, IEntityDefinitionProvider entityDefinitionProvider, IAdminTranslationLocalizer adminTranslationLocalizer)
        {
            this.adminTranslationLocalizer = adminTranslationLocalizer;
            this.DependencyLocator = dependencyLocator;
            this.EntityDefinitionProvider = entityDefinitionProvider;
        }

        public string TS(string keyword)
        {
            // Passes an empty argument array, so the keyword is translated with no format values.
            return this.adminTranslationLocalizer.Translate(keyword, new object[0]);
        }

        [EnableQuery]
        public virtual IHttpActionResult Get()
        {
            var user = AdminContext.Current.UserProfile;
            if (user == null)
            {
                throw new HttpException(401, "User was not authenticated.");
            }

            // Called after the user check and before the services are resolved and described.
            SiteContext.AllowForAdmin();

            // The projection is deferred, so it runs when the response enumerates it, and
            // EnableQuery applies query options to the sequence in memory.
            var results = this.DependencyLocator
                .GetAllInstances<IPromotionResultService>()
                .Select(x => new PromotionResultDto
                {
                    Name = ((DependencyName)x.GetType().GetCustomAttribute(typeof(DependencyName))).Name,
                    DisplayName = x.DisplayName,
                    ParameterDescriptions = x.ParameterDescriptions
                        .Select(p => new PromotionResultDto.PromotionParameterDescriptionDto
                        {
                            Name = p.Key,

                            Label = TS(p.Value.Label),
                            LookupObject = p.Value.LookupObject,
                            ValueType = p.Value.ValueType,

                            PluralizedLookupObject = p.Value.LookupObject.IsBlank() ? string.Empty : this.EntityDefinitionProvider.GetByName(p.Value.LookupObject, user.UserName).PluralizedName,
                        })
                        .ToArray()
                })
                .OrderBy(dto => dto.DisplayName);
            return this.Ok(results);
        }
    }
}
