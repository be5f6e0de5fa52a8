using System;
using System.Security;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Optimization;
using System.Web.Routing;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.Types;
using Jalnotec.Admin.Extensions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.WebFramework.Mvc;

namespace ASP
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EditTraits.cshtml")]
public class _Areas_Admin_Views_Data_EditTraits_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.OneToManyRelationshipsModel>
{
        public _Areas_Admin_Views_Data_EditTraits_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("<div");

WriteLiteral(" class=\"grid-modal modal--medium edit-traits-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteAttribute("id", Tuple.Create(" id=\"", 154), Tuple.Create("\"", 229)
            
            #line 3 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 159), Tuple.Create("editTraits-", 159), true)
            
            #line 3 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 170), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
            
            #line default
            #line hidden
, 170), false)
            
            #line 3 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 196), Tuple.Create("-", 196), true)
            
            #line 3 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 197), Tuple.Create<System.Object, System.Int32>(Model.ChildrenColumn
            
            #line default
            #line hidden
, 197), false)
            
            #line 3 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 223), Tuple.Create("-modal", 223), true)
);

WriteLiteral(">\r\n    <isa-edit-traits");

WriteLiteral(" model=\"entityDetailsCtrl.entityToEditTraits()\"");

WriteLiteral("\r\n                     display-name=\"entityDetailsCtrl.displayName\"");

WriteAttribute("collection-name", Tuple.Create("\r\n                     collection-name=\"", 367), Tuple.Create("\"", 433)
            
            #line 5 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 407), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
            
            #line default
            #line hidden
, 407), false)
);

WriteAttribute("children-column", Tuple.Create("\r\n                     children-column=\"", 434), Tuple.Create("\"", 500)
            
            #line 6 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 474), Tuple.Create<System.Object, System.Int32>(Model.ChildrenColumn
            
            #line default
            #line hidden
, 474), false)
);

WriteLiteral("\r\n                     class=\"grid-block vertical\"");

WriteLiteral("></isa-edit-traits>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 613), Tuple.Create("\"", 683)
            
            #line 10 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 618), Tuple.Create("edit-traits-", 618), true)
            
            #line 10 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 630), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
            
            #line default
            #line hidden
, 630), false)
            
            #line 10 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 656), Tuple.Create("-", 656), true)
            
            #line 10 "..\..\Areas\Admin\Views\Data\EditTraits.cshtml"
, Tuple.Create(Tuple.Create("", 657), Tuple.Create<System.Object, System.Int32>(Model.ChildrenColumn
            
            #line default
            #line hidden
, 657), false)
);

WriteLiteral(">\r\n    <div class=\"modal-header\">\r\n        <h4 class=\"modal-title\">Edit Traits fo" +
"r <isa-lookup-display pluralized-entity-name=\"products\" entity-id=\"{{vm.model.i" +
"d}}\"></isa-lookup-display></h4>\r\n        <a zf-close=\"\" class=\"close-button\"><i clas" +
"s=\"fa-light fa-xmark\"></i></a>\r\n    </div>\r\n    <div class=\"modal-content\">\r\n      " +
"  <div class=\"grid-block vertical\">\r\n            <div ng-repeat=\"trait in vm.sty" +
"leClass.styleTraits\">\r\n                <div class=\"grid-block form-control\">\r\n" +
"                    <div class=\"medium-4 grid-block\">\r\n                       " +
" <label>{{trait.name}}</label>\r\n                    </div>\r\n                    <d" +
"iv class=\"medium-8 grid-block\">\r\n                        <input kendo-combo-box" +
"\r\n                                ng-model=\"vm.selectedStyleTrait[trait.name]\"" +
"\r\n                                k-data-source=\'itemsDataSource{{vm.collectionNa" +
"me}}{{vm.childrenColumn}}{{trait.name | nonWordCharacter}}\'\r\n                   " +
"             k-placeholder=\"\'Select Value\'\"\r\n                                k-data-text-field=\"\'name\'\"\r\n                                k-data-value-field=\"\'id\'\"\r\n                                k-auto-bind=\"true\" />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"modal-footer ng-scope\">\r\n        <button class=\"button\" ng-click=\"vm.save();\" ng-disabled=\"!vm.modelIsDirty\">Save</button>\r\n        <button class=\"button\" ng-click=\"vm.reset();\" ng-disabled=\"!vm.modelIsDirty\">Reset</button>\r\n    </div>\r\n</script>");

        }
}
}
