/*
 * Builds the widget tree for the page that an earlier handler put on the result and stores it as
 * result.Widgets. Each widget is mapped to a DTO, and its non-null fields are re-keyed in camel
 * case. Its children are then built the same way, depth first. Link-list widgets also gain a
 * "pages" field gathered from their children's "type" values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.MobileApp.Services.Dtos;
using Jalnotec.MobileApp.Services.Parameters;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.MobileApp.Services.Handlers.GetMobileContentHandler
{
    [DependencyName(nameof(GetPageWidgets))]
    public sealed class GetPageWidgets : HandlerBase<GetMobileContentParameter, GetMobileContentResult>
    {
        private readonly IContentHelper contentHelper;
        private readonly IObjectToObjectMapper objectToObjectMapper;

        public GetPageWidgets(
            IContentHelper contentHelper,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.contentHelper = contentHelper;
            this.objectToObjectMapper = objectToObjectMapper;
        }

        public override int Order => 600;

        public override GetMobileContentResult Execute(
            IUnitOfWork unitOfWork,
            GetMobileContentParameter parameter,
            GetMobileContentResult result)
        {
            // Needs result.Page to be set beforehand, as GetPage does.
            result.Widgets = GetWidgets(result.Page.ContentKey);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private IList<MobileWidgetDto> GetWidgets(int parentContentKey)
        {
            var widgetList = new List<MobileWidgetDto>();
            foreach (var pageWidget in contentHelper.GetAllWidgets(parentContentKey))
            {
                var widgetDto = objectToObjectMapper.Map<AbstractWidget, MobileWidgetDto>(pageWidget);

                // Drops null-valued fields and camel-cases the keys. If two keys camel-case to the
                // same name, ToDictionary throws.
                widgetDto.CurrentContentItemFields = widgetDto.CurrentContentItemFields
                    .Where(o => o.Value != null)
                    .ToDictionary(
                        o => o.Key.ToCamelCase(),
                        o => o.Value);

                // Children are built before the link-list step below, which reads their finished
                // fields.
                widgetDto.ChildWidgets = GetWidgets(pageWidget.ContentKey);

                // Class must not be null here, and Equals compares ordinally and case-sensitively.
                if (widgetDto.Class.Equals("MobileLinkList"))
                {
                    // Every child needs a non-null "type" field after the null filter, or the
                    // indexer throws KeyNotFoundException. The list keeps the children's order.
                    var linkLists = widgetDto.ChildWidgets.Select(o => o.CurrentContentItemFields["type"]).ToList();
                    widgetDto.CurrentContentItemFields["pages"] = linkLists;
                }

                widgetList.Add(widgetDto);
            }

            return widgetList;
        }
    }
}
