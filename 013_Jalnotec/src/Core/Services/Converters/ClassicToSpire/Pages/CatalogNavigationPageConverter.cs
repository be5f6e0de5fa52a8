/*
 * Registered under the name "CatalogNavigationPage", this page converter takes the generic page
 * converter's constructor dependencies but overrides Convert so that such pages produce no Spire
 * node.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    [DependencyName("CatalogNavigationPage")]
    public class CatalogNavigationPageConverter : GenericPageConverter
    {
        public CatalogNavigationPageConverter(IUnitOfWorkFactory unitOfWorkFactory, IRetrievalService retrievalService)
            : base(unitOfWorkFactory, retrievalService)
        {
        }

        /// <summary>
        /// Returns null for every parameter, so callers must handle a null node.
        /// </summary>
        public override Node Convert(PageConvertParameter parameter)
        {
            // There is no corresponding node in Spire
            return null;
        }
    }
}
