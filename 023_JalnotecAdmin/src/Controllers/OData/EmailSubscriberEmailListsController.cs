namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for email subscriber email lists: the model's entity set EmailSubscriberEmailLists, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("emailsubscriberemaillists")]
    [AdminApiAuthorization(typeof(EmailSubscriberEmailList))]
    public class EmailSubscriberEmailListsController : ODataBaseController<EmailSubscriberEmailList>
    {
        public EmailSubscriberEmailListsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
