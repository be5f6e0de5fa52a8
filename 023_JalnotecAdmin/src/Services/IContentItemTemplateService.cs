/*
 * Declares the contract for reading a content item template's CMS state and publishing a set of
 * templates with a comment.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IContentItemTemplateService : IDependency
    {
        ContentItemTemplateCmsState GetContentItemTemplateCmsState(ContentItemTemplate contentItemTemplate);

        void PublishContentItemTemplates(IEnumerable<Guid> contentItemTemplateIds, string comment);
    }
}
