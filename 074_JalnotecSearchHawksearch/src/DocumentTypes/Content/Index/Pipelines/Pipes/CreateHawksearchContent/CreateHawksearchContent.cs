/*
 * Builds a Hawksearch content document by delegating to the shared search content pipeline and
 * then copying its fields into list-valued properties. Every value from the parameter is
 * forwarded, including the three properties set only after construction. If the shared pipeline
 * returns no content, the result is handed back with HawksearchContent left unset.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines;
using ContentParameter = Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters.CreateSearchContentParameter;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Pipes.CreateHawksearchContent
{
    public sealed class CreateHawksearchContent : IPipe<CreateHawksearchContentParameter, CreateHawksearchContentResult>
    {
        private readonly ISearchContentIndexerPipeline searchContentIndexerPipeline;

        public int Order => 100;

        public CreateHawksearchContent(
            ISearchContentIndexerPipeline searchContentIndexerPipeline)
        {
            this.searchContentIndexerPipeline = searchContentIndexerPipeline;
        }

        public CreateHawksearchContentResult Execute(
            IUnitOfWork unitOfWork,
            CreateHawksearchContentParameter parameter,
            CreateHawksearchContentResult result)
        {
            // The shared parameter takes its arguments in a different order from this class's
            // constructor: DefaultLanguage comes right after Language, and PageModel and
            // PageUrlInfo come last. Keep these positions in step if either signature changes.
            var contentResult = searchContentIndexerPipeline.CreateSearchContent(new ContentParameter(
                parameter.Website,
                parameter.Language,
                parameter.DefaultLanguage,
                parameter.Persona,
                parameter.DefaultPersona,
                parameter.DeviceType,
                parameter.DefaultDeviceType,
                parameter.IndexableContentItem,
                parameter.Version,
                parameter.PageModel,
                parameter.PageUrlInfo));
            // The shared pipeline's result is checked before SearchContent is read.
            PipelineHelper.VerifyResults(contentResult);

            var content = contentResult.SearchContent;
            // A null SearchContent means this item yields no document. The result is returned as
            // is, and callers must expect HawksearchContent to be null.
            if (content is null)
            {
                return result;
            }

            // Each scalar goes through IfNotNullWrapInList, which makes the single values fit the
            // document's list-valued fields.
            result.HawksearchContent = new HawksearchContent
            {
                Body = content.Body.IfNotNullWrapInList(),
                ContentKey = content.ContentKey.IfNotNullWrapInList(),
                DeviceType = content.DeviceType.ToString().IfNotNullWrapInList(),
                Id = content.Id.IfNotNullWrapInList(),
                LanguageId = content.LanguageId.IfNotNullWrapInList(),
                MetaDescription = content.MetaDescription.IfNotNullWrapInList(),
                MetaKeywords = content.MetaKeywords.IfNotNullWrapInList(),
                PageType = content.PageType.IfNotNullWrapInList(),
                PersonaId = content.PersonaId.IfNotNullWrapInList(),
                Title = content.Title.IfNotNullWrapInList(),
                Url = content.Url.IfNotNullWrapInList(),
                Version = content.Version.IfNotNullWrapInList(),
                WebsiteId = content.WebsiteId.IfNotNullWrapInList()
            };

            return result;
        }
    }
}
