namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Linq;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for integration connections: the model's entity set IntegrationConnections, through the base controller's
    /// reads and writes (written for the integration jobs that the admin defines and watches). The
    /// password is kept encrypted, as the integration processors decrypt it (as theme sources do).
    /// </summary>
    [ODataRoutePrefix("integrationconnections")]
    [AdminApiAuthorization(typeof(IntegrationConnection))]
    public class IntegrationConnectionsController : ODataBaseController<IntegrationConnection>
    {
        public IntegrationConnectionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        protected override void PrePost(IntegrationConnection entity)
        {
            entity.Password = EncryptionHelper.EncryptAes(entity.Password);
            base.PrePost(entity);
        }

        protected override void PrePatch(Delta<IntegrationConnection> delta, IntegrationConnection entity)
        {
            if (delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("Password")) && delta.TryGetPropertyValue("Password", out var password))
            {
                delta.TrySetPropertyValue("Password", EncryptionHelper.EncryptAes(password?.ToString()));
            }

            base.PrePatch(delta, entity);
        }
    }
}
