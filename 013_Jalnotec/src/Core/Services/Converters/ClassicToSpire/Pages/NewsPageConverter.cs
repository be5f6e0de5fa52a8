/*
 * Converts classic news pages through the generic pipeline, with two changes. The news body and
 * summary fields are given the Spire names newsContent and newsSummary. The page's classic widgets
 * are replaced by a fixed pair: a page title and a news page view, both in the Content zone.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Spire.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    [DependencyName("NewsPage")]
    public class NewsPageConverter : GenericPageConverter
    {
        public NewsPageConverter(IUnitOfWorkFactory unitOfWorkFactory, IRetrievalService retrievalService) : base(unitOfWorkFactory, retrievalService)
        {
        }

        protected override IDictionary<string, string> GetContentModelFieldNameMapping()
        {
            return new Dictionary<string, string>
            {
                { "NewsContents", "newsContent" },
                { "Summary", "newsSummary" }
            };
        }

        /// <summary>
        /// No classic widgets are retrieved or converted here, so none of their keys enter the
        /// shared map.
        /// </summary>
        protected override IList<WidgetModel> GetWidgets(PageConvertParameter parameter, Node spireNode, Page spirePage)
        {
            return new List<WidgetModel>
            {
                new WidgetModel
                {
                    // New ids are drawn on each call, so converting the same page twice gives
                    // different widget ids.
                    Id = Guid.NewGuid(),
                    ParentId = spirePage.Id,
                    Type = "Basic/PageTitle",
                    Zone = "Content",
                    IsLayout = false
                },
                new WidgetModel
                {
                    Id = Guid.NewGuid(),
                    ParentId = spirePage.Id,
                    Type = "NewsPage/NewsPageView",
                    Zone = "Content",
                    IsLayout = false
                }
            };
        }
    }
}
