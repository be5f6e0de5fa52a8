namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for credit card transactions: the model's entity set CreditCardTransactions, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("creditcardtransactions")]
    [AdminApiAuthorization(typeof(CreditCardTransaction))]
    public class CreditCardTransactionsController : ODataBaseController<CreditCardTransaction>
    {
        public CreditCardTransactionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
