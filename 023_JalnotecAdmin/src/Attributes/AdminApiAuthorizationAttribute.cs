namespace Jalnotec.Admin.Attributes
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Filters;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.ApplicationDictionary;

    /// <summary>
    /// Admin API filter over one entity type: a request without a signed-in administrator allowed in
    /// the console is refused with 401, and one whose verb the administrator's entity definition does
    /// not allow (GET view, POST create, DELETE delete, the rest edit) with 403.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AdminApiAuthorizationAttribute : AuthorizationFilterAttribute
    {
        public AdminApiAuthorizationAttribute(Type entityType)
        {
            this.EntityType = entityType;
        }

        public Type EntityType { get; }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            var adminContext = AdminContext.Current;
            if (adminContext.UserProfile == null || !adminContext.UserIsAllowedInConsole())
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
                return;
            }

            var entityDefinition = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>()
                .GetByName(this.EntityType.Name, adminContext.UserProfile.UserName);
            if (entityDefinition == null || !IsAllowed(entityDefinition, actionContext.Request.Method))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden);
            }
        }

        public static bool IsAllowed(EntityDefinitionDto entityDefinition, HttpMethod method)
        {
            if (method == HttpMethod.Get || method == HttpMethod.Head)
            {
                return entityDefinition.CanView;
            }

            if (method == HttpMethod.Post)
            {
                return entityDefinition.CanCreate;
            }

            return method == HttpMethod.Delete ? entityDefinition.CanDelete : entityDefinition.CanEdit;
        }
    }
}
