/*
 * Registered as OrderStatusLookupPage, this converter produces no Spire node. Its Convert override
 * never calls the base class, so no node, page or widget is created. None of the page's keys are
 * added to the shared map either.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    [DependencyName("OrderStatusLookupPage")]
    public class OrderStatusLookupPageConverter : GenericPageConverter
    {
        public OrderStatusLookupPageConverter(IUnitOfWorkFactory unitOfWorkFactory, IRetrievalService retrievalService)
            : base(unitOfWorkFactory, retrievalService)
        {
        }

        public override Node Convert(PageConvertParameter parameter)
        {
            // Omit a page in Spire. Widgets should be placed onto an existing page.
            return null;
        }
    }
}
