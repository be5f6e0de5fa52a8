/*
 * Builds the widget tree for a mobile content page, then passes the result to the next handler.
 * The page's content key comes from result.Page, which must already hold a ContentItemModel when
 * this runs. GetWidgets recurses through the tree: each widget becomes a DTO, its fields are
 * filtered and camel-cased, and its children are fetched by its own content key.
 */
namespace Jalnotec.MobileApp.Services.Handlers.GetMobileContentHandler
{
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

  [DependencyName("GetPageWidgets")]
  public sealed class GetPageWidgets : HandlerBase<GetMobileContentParameter, GetMobileContentResult>
  {
    private readonly IContentHelper contentHelper;
    private readonly IObjectToObjectMapper objectToObjectMapper;

    public GetPageWidgets(IContentHelper contentHelper, IObjectToObjectMapper objectToObjectMapper)
    {
      this.contentHelper = contentHelper;
      this.objectToObjectMapper = objectToObjectMapper;
    }

    public override int Order => 600;

    public override GetMobileContentResult Execute(IUnitOfWork unitOfWork, GetMobileContentParameter parameter, GetMobileContentResult result)
    {
      result.Widgets = this.GetWidgets(((ContentItemModel)result.Page).ContentKey);

      return base.NextHandler.Execute(unitOfWork, parameter, result);
    }

    private IList<MobileWidgetDto> GetWidgets(int parentContentKey)
    {
      var mobileWidgetDtos = new List<MobileWidgetDto>();

      foreach (var widget in this.contentHelper.GetAllWidgets(parentContentKey))
      {
        var mobileWidgetDto = this.objectToObjectMapper.Map<AbstractWidget, MobileWidgetDto>(widget);
        // Drops null-valued fields and camel-cases the keys. The rebuilt dictionary uses the
        // default, case-sensitive comparer, so the "type" lookup below must match exactly. Two
        // keys that camel-case to the same string make ToDictionary throw.
        mobileWidgetDto.CurrentContentItemFields = mobileWidgetDto.CurrentContentItemFields
          .Where(o => o.Value != null)
          .ToDictionary(o => o.Key.ToCamelCase(), o => o.Value);
        // Recursion stops at widgets that have no child widgets, so the depth follows the content
        // tree.
        mobileWidgetDto.ChildWidgets = this.GetWidgets(((ContentItemModel)widget).ContentKey);

        // Class must be non-null here, because Equals is called on it.
        if (mobileWidgetDto.Class.Equals("MobileLinkList"))
        {
          // Every child must still have a "type" field after the null filter, or the indexer
          // throws. For example, children typed "Home" and "Cart" give pages = ["Home", "Cart"].
          var pages = mobileWidgetDto.ChildWidgets.Select(o => o.CurrentContentItemFields["type"]).ToList();

          mobileWidgetDto.CurrentContentItemFields["pages"] = pages;
        }

        mobileWidgetDtos.Add(mobileWidgetDto);
      }

      return mobileWidgetDtos;
    }
  }
}
