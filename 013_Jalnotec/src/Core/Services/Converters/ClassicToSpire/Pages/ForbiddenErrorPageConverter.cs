/*
 * Registered under "ForbiddenErrorPage", this converter builds on the generic page converter but
 * produces no Spire node for forbidden-error pages.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Services.Interfaces;

    [DependencyName("ForbiddenErrorPage")]
    public class ForbiddenErrorPageConverter : GenericPageConverter
    {
        public ForbiddenErrorPageConverter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IRetrievalService retrievalService)
            : base(unitOfWorkFactory, retrievalService)
        {
        }

        public override Node Convert(PageConvertParameter parameter)
        {
            // Null whatever the parameter, so the caller receives no node for this page type.
            return null;
        }
    }
}
