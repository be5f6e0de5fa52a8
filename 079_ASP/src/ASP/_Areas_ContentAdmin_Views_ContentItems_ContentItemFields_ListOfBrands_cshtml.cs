#pragma warning disable 1591
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Common.Dependencies;
    
    #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.ContentLibrary.ContentFields;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.Core.Interfaces.Data;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.Data.Extensions;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.WebFramework.Content.Attributes;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.WebFramework.ContentAdmin.Models.ContentItems;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.WebFramework.Extensions;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.WebFramework.Helpers;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    using Jalnotec.WebFramework.Routing;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/ListOfBrands.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_ListOfBrands_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.ListOfBrandsContentFieldAttribute>>
    {
        public System.Web.WebPages.HelperResult Row(Jalnotec.Data.Entities.Brand brand, int x)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "    <li");

WriteLiteralTo(__razor_helper_writer, " data-pagerow=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-selectBrandWrap\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <input");

WriteLiteralTo(__razor_helper_writer, " type=\"hidden\"");

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 493), Tuple.Create("\"", 539)
, Tuple.Create(Tuple.Create("", 500), Tuple.Create<System.Object, System.Int32>(this.Model.FieldName + "[" + x.ToString() + "]", 500), false)
);

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 540), Tuple.Create("\"", 572)
, Tuple.Create(Tuple.Create("", 545), Tuple.Create<System.Object, System.Int32>(this.Model.FieldName + x.ToString(), 545), false)
);

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 573), Tuple.Create("\"", 590)
, Tuple.Create(Tuple.Create("", 581), Tuple.Create<System.Object, System.Int32>(brand.Id, 581), false)
);

WriteLiteralTo(__razor_helper_writer, "/>\r\n            <span");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-selectBrandName\"");

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 640), Tuple.Create("\"", 695)
, Tuple.Create(Tuple.Create("", 647), Tuple.Create<System.Object, System.Int32>("brandName", 647), true)
, Tuple.Create(Tuple.Create("", 656), Tuple.Create<System.Object, System.Int32>(this.Model.FieldName + "[" + x.ToString() + "]", 656), false)
);

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, brand.Name);

WriteLiteralTo(__razor_helper_writer, "</span>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"button-set\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveUp\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Up</button>\r\n                <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveDown\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Down</button>\r\n                <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-remove\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Remove</button>\r\n            </div>\r\n        </div>\r\n    </li>\r\n");

            });
        }

        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_ListOfBrands_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

            
            #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
  
    var brandIds = this.Model.GetValue<IList<Guid>>();
    var brands = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Jalnotec.Data.Entities.Brand>().GetTableAsNoTracking().WhereContains(o => o.Id, brandIds).ToList().OrderBy(o => brandIds.IndexOf(o.Id)).ToList();

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteAttribute("class", Tuple.Create(" class=\"", 1396), Tuple.Create("\"", 1454)
, Tuple.Create(Tuple.Create("", 1404), Tuple.Create<System.Object, System.Int32>("cms-listEditor", 1404), true)
, Tuple.Create(Tuple.Create(" ", 1418), Tuple.Create<System.Object, System.Int32>("list-", 1419), true)
        
        #line 19 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
    , Tuple.Create(Tuple.Create("", 1424), Tuple.Create<System.Object, System.Int32>(this.Model.FieldName
        
        #line default
        #line hidden
, 1424), false)
, Tuple.Create(Tuple.Create(" ", 1445), Tuple.Create<System.Object, System.Int32>("clearfix", 1446), true)
);

WriteLiteral(">\r\n    <label");

WriteAttribute("for", Tuple.Create(" for=\"", 1468), Tuple.Create("\"", 1495)
        
        #line 20 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
, Tuple.Create(Tuple.Create("", 1474), Tuple.Create<System.Object, System.Int32>(this.Model.FieldName
        
        #line default
        #line hidden
, 1474), false)
);

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 22 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
   Write(this.Model.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 23 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
         if (this.Model.ContentFieldAttribute.IsRequired)
        {

            
            #line default
            #line hidden
WriteLiteral("            <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

            
            #line 25 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 26 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
   Write(Html.Partial("ContentItemFields/_ContextDisplay", this.Model.ContentItemFieldModel));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </label>\r\n    \r\n    <input");

WriteLiteral(" id=\"brandSelector\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" placeholder=\"Add brand\"");

WriteLiteral(" />\r\n\r\n    <div");

WriteLiteral(" class=\"cms-selectBrandWrap\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1889), Tuple.Create("\"", 1936)
, Tuple.Create(Tuple.Create("", 1894), Tuple.Create<System.Object, System.Int32>("cms-selectBrandWrap", 1894), true)
        
        #line 30 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
                                             , Tuple.Create(Tuple.Create("", 1913), Tuple.Create<System.Object, System.Int32>(this.Model.FieldName
        
        #line default
        #line hidden
, 1913), false)
);

WriteLiteral(">\r\n        <ul>\r\n");

            
            #line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
            
            #line default
            #line hidden
            
            #line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
              var i = 0; 
            
            #line default
            #line hidden
            
            #line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
                  foreach (var brand in brands)
                {
                    
            
            #line default
            #line hidden
            
            #line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
               Write(Row(brand, i));

            
            #line default
            #line hidden
            
            #line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
                                  i++; 
            
            #line default
            #line hidden
            
            #line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
                                 }

            
            #line default
            #line hidden
WriteLiteral("        </ul>\r\n    </div>\r\n</div>\r\n\r\n");

            
            #line 38 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, @"<script>
    (function ($) {
        var serviceUri = ""/api/v1/admin/brands"";
        var $brandSelector = $(""#brandSelector"");
        var $list = $("".list-");

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @""");
        var listOfSelectedBrands = [];

        var fillListOfSelectedBrands = () => {
            var $rows = $list.find(""li[data-pageRow='']"");
            $rows.each(function (index) {
                var $row = $(this);
                var value = $row.find('input[name ^= """);

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"""]').val();
                listOfSelectedBrands.push({ id: value });
            });
        }
        fillListOfSelectedBrands();

        var getBrands = function (filter) {
            var queryFilter = ""$filter=logoSmallImagePath ne '' and Products/any(product: product/Categories/any(category: category/websiteId eq ");

WriteTo(__razor_template_writer, SiteContext.Current.WebsiteDto.Id);

WriteLiteralTo(__razor_template_writer, @"))"";
            if (filter) {
                queryFilter = `${queryFilter} and contains(name,'${encodeURIComponent(filter.replace(/'/g, ""''""))}') eq true`;
            }

            var orderBy = ""$orderBy=name"";
            var top = `$top=${20 + listOfSelectedBrands.length}`;

            return $.get(`${serviceUri}?${queryFilter}&$select=id,name&${orderBy}&${top}`).then(function (brandsODataResult) {
                return brandsODataResult.value;
            });
        }

        var fixRows = function () {
            var $rows = $list.find(""li[data-pageRow='']"");
            $rows.find(""button"").css(""visibility"", ""visible"");
            $rows.filter("":first"").find("".cms-moveUp"").css(""visibility"", ""hidden"");
            $rows.filter("":last"").find("".cms-moveDown"").css(""visibility"", ""hidden"");
            $rows.each(function (index) {
                var $row = $(this);
                $row.find('span[name ^= ""brandName""]').attr(""name"", ""brandName");

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"["" + index + ""]"");
                $row.find('input[name ^= """);

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"""]').attr(""name"", """);

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"["" + index + ""]"");
            });

            jalnotec.contentAdmin.setupFormValidation($list.closest(""form""));
        };
        
        var selectorOptions = {
            filter: ""contains"",
            dataTextField: ""name"",
            dataValueField: ""name"",
            select: (e) => {
                var value = e.item.text();
                var comboBox = $(""#brandSelector"").data(""kendoComboBox"");
                var selected = comboBox.dataSource.data().filter(o => o.name === value)[0];
                var template = $('#brand-line-template').html().replace(new RegExp(""{{row}}"", 'g'), 1).replace(new RegExp(""{{value}}"", 'g'), () => $('<div>').text(value).html()).replace(new RegExp(""{{id}}"", 'g'), selected.id);
                $("".cms-selectBrandWrap ul"").append(template);
                
                listOfSelectedBrands.push(selected);
                fixRows();
                setTimeout(() => {
                    comboBox.value("""");
                    comboBox.dataSource.fetch();
                }, 0);
            },
            dataSource: {
                type: ""odata"",
                serverFiltering: true,
                transport: {
                    read: function (options) {
                        var filter = options.data.filter && options.data.filter.filters[0] ? options.data.filter.filters[0].value : """";
                        getBrands(filter).done(brands => {
                            var dataForComboBox = brands.filter(o => listOfSelectedBrands.every(p => p.id !== o.id)).slice(0, 20);
                            options.success(dataForComboBox);
                        });
                    }
                }
            }
        };

        $brandSelector.kendoComboBox(selectorOptions);
        var brandComboBox = $brandSelector.data(""kendoComboBox"");

        $list.on(""click"", "".k-input"", function (e) {
            e.preventDefault();
            brandComboBox.toggle();
        });
        fixRows();
        $list.on(""click"", "".cms-moveUp"", function (e) {
            e.preventDefault();
            var $row = $(this).parents(""li:first"");
            $row.insertBefore($row.prev());
            fixRows();
        });
        $list.on(""click"", "".cms-moveDown"", function (e) {
            e.preventDefault();
            var $row = $(this).parents(""li:first"");
            $row.insertAfter($row.next());
            fixRows();
        });
        $list.on(""click"", "".cms-remove"", function (e) {
            e.preventDefault();
            var value = $(this).parents(""li:first"").find(""input"").val();
            listOfSelectedBrands = listOfSelectedBrands.filter(o => o.id !== value);
            brandComboBox.dataSource.fetch();
            $(this).parents(""li:first"").remove();
            fixRows();
        });
    })(jQuery);
</script>");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 106 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\ListOfBrands.cshtml"
Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<script");

WriteLiteralTo(__razor_template_writer, " id=\"brand-line-template\"");

WriteLiteralTo(__razor_template_writer, " type=\"text/template\"");

WriteLiteralTo(__razor_template_writer, @">
  <li data-pagerow="""">
      <div class=""cms-selectBrandWrap"">
          <input type=""hidden"" name=""");

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"[{{row}}]"" value=""{{id}}"" />
          <span class=""cms-selectBrandName"" name=""brandName");

WriteTo(__razor_template_writer, this.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"[{{row}}]"">{{value}}</span>
          <div class=""button-set"">
              <button class=""cms-button cms-moveUp"" type=""button"">Move Up</button>
              <button class=""cms-button cms-moveDown"" type=""button"">Move Down</button>
              <button class=""cms-button cms-remove"" type=""button"">Remove</button>
          </div>
      </div>
  </li>
</script>
");

})));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
