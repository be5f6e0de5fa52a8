/*
 * Paged language-list input with an optional id to narrow the list to one language.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetLanguageCollectionParameter : PagingParameterBase
    {
        public Guid? LanguageId { get; set; }
    }
}
