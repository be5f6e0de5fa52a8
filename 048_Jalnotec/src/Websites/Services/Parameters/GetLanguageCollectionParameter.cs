/*
 * Paging parameter for language collections with an optional language id.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetLanguageCollectionParameter : PagingParameterBase
    {
        public Guid? LanguageId { get; set; }
    }
}
