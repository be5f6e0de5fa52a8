namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Admin;
    using Jalnotec.Admin.Controllers;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Navigation;
    using Jalnotec.Core.Plugins.Password;
    using Jalnotec.Core.WebUtility;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities;
    using Jalnotec.Admin.ControlTypes;
    
    #line 2 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
    
    #line default
    #line hidden
    using System;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_PromotionResultsControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.PromotionResultsControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_PromotionResultsControl_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
  
    string selectCategoryText = TS("Select Category");

            
            #line default
            #line hidden
WriteLiteral("\r\n<isa-promotion-results");

WriteLiteral(" model=\"entityDetailsCtrl.model\"");

WriteLiteral("\r\n                       form=\"entityDetailsCtrl.form\"");

WriteLiteral("\r\n                       property-service-uri=\"entityDetailsCtrl.propertyServiceUri\"");

WriteAttribute("read-only", Tuple.Create("\r\n                       read-only=\"", 386), Tuple.Create("\"", 481)
, Tuple.Create(Tuple.Create("", 422), Tuple.Create<System.Object, System.Int32>((!Model.PropertyDefinition.CanEdit).ToString().ToLower()
, 422), false)
);

WriteLiteral(">\r\n</isa-promotion-results>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"PromotionResults\"");

WriteLiteral(">\r\n    <div id=\"tst_promotionResultsControl\" ng-show=\"vm.loadCompleted\">\r\n        <div class=\"rule-manager__header\">\r\n            <span class=\"title center\" ng-if=\"!vm.hasResults()\">");

            
            #line 14 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                                                        Write(TS("There are no results currently. Begin adding results below."));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            <span class=\"clearfix ng-scope\" ng-if=\"vm.hasResults()\">\r\n                <a class=\"tertiary float-right no-margin\" ng-click=\"vm.showDeletePopup()\">\r\n                    <i class=\"fa-light fa-trash-can button__icon button__icon--large\"></i>");

            
            #line 17 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                                                    Write(TS("All Results"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </a>\r\n            </span>\r\n        </div>\r\n        <div class=\"grid-block vertical\">\r\n            <div class=\"grid-block vertical rule-manager__group\">\r\n                <div class=\"grid-block vertical rule-manager__rule\" ng-repeat=\"(resultIndex, result) in vm.results\">\r\n");

WriteLiteral("                ");

            
            #line 23 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
           Write(Html.FormControl(item=> { return new HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");

              
              #line 23 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                         WriteTo(__razor_template_writer, TS("Result Type"));

              
              #line default
              #line hidden
WriteLiteralTo(__razor_template_writer, "</label>");
});}, item=> { return new HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"large\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <div");

WriteLiteralTo(__razor_template_writer, " class=\"grid-block noscroll form-control-content\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <select");

WriteLiteralTo(__razor_template_writer, " name=\"resultType_{{resultIndex}}\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                    ng-model=\"result.type\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                    ng-options=\"resultType.displayName for resultTy" +
"pe in vm.promotionResultTypes\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                    {{ vm.hasResults() ? \'required\' : \'\' }}>\r\n   " +
"                             <option");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " label=\"Select Result\"");

WriteLiteralTo(__razor_template_writer, " selected=\"selected\"");

WriteLiteralTo(__razor_template_writer, ">");

                  
                  #line 32 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                                                       WriteTo(__razor_template_writer, TS("Select Result"));

                  
                  #line default
                  #line hidden
WriteLiteralTo(__razor_template_writer, "</option>\r\n                            </select>\r\n\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button button-icon\"");

WriteLiteralTo(__razor_template_writer, " ng-class=\"{ \'disabled\': vm.results.length === 1 }\"");

WriteAttributeTo(__razor_template_writer, "title", Tuple.Create(" title=", 2192), Tuple.Create("", 2212)
, Tuple.Create(Tuple.Create("", 2199), Tuple.Create<System.Object, System.Int32>(TS("Delete")
, 2199), false)
);

WriteLiteralTo(__razor_template_writer, " ng-click=\"vm.deleteResult(resultIndex)\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                <i");

WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-trash-can\"");

WriteLiteralTo(__razor_template_writer, "></i>\r\n                            </a>\r\n                        </div>\r\n           " +
"         </div>");
});}));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    <div ng-if=\"result.type\" ng-repeat=\"parameter in result.type.paramet" +
"erDescriptions\">\r\n");

WriteLiteral("                        ");

            
            #line 54 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                   Write(Html.FormControl(item=> { return new HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label");

WriteLiteralTo(__razor_template_writer, " ng-bind=\"parameter.label\"");

WriteLiteralTo(__razor_template_writer, "></label>");
});}, item=> { return new HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"large\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"parameter.pluralizedLookupObject && parameter.pluralizedLookupObject !" +
"== \'categories\' && !vm.hasFilter(result.type.name)\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                    <isa-dropdown");

WriteLiteralTo(__razor_template_writer, "   angular-controller=\"LookupDropdownController\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                    class=\"lookup-dropdown\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                    selected-value=\"result.paramet" +
"ers[parameter.name]\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                    pluralized-entity-name=\"{{parame" +
"ter.pluralizedLookupObject}}\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                    ng-model=\"result.parameters[param" +
"eter.name]\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                    sort-list=\"\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                    required></isa-dropdown>\r\n             " +
"                   </span>\r\n                                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"parameter.pluralizedLookupObject && parameter.pluralizedLookupObject !== " +
"\'categories\' && vm.hasFilter(result.type.name)\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                    <isa-dropdown");

WriteLiteralTo(__razor_template_writer, " ng-attr-id=\"tst_promotionResultsControl_{{resultIndex}}_{{$index}}_{{parameter.p" +
"luralizedLookupObject}}Dropdown\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  angular-controller=\"DynamicDropd" +
"ownController\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  selected-value=\"result.parameter" +
"s[parameter.name]\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  ng-model=\"result.parameters[para" +
"meter.name]\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  route=\"/api/v1/admin/{{parameter." +
"pluralizedLookupObject}}\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  filter={{vm.filtersDictionary[res" +
"ult.type.name]}}");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  key=\"id\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  display={{vm.getDisplayNameFormat(" +
"parameter.pluralizedLookupObject)}}");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  value-type=\"guid\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                  required></isa-dropdown>\r\n             " +
"                   </span>\r\n                                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"parameter.pluralizedLookupObject && parameter.pluralizedLookupObject === " +
"\'categories\'\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                    <isa-category-lookup");

WriteLiteralTo(__razor_template_writer, " entity-id=\"result.parameters[parameter.name]\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                         website-id=\"\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                         allow-website-select=\"true" +
"\"");

WriteAttributeTo(__razor_template_writer, "select-category-text", Tuple.Create("\r\n                                                         select-category-text=\"" +
"", 5143), Tuple.Create("\"", 5243)
, Tuple.Create(Tuple.Create("", 5224), Tuple.Create<System.Object, System.Int32>(selectCategoryText
, 5224), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                                                         ></isa-category-lookup>\r\n " +
"                               </span>\r\n                                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!parameter.pluralizedLookupObject\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                    <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"parameter.valueType === \'checkbox\'\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                        <div");

WriteLiteralTo(__razor_template_writer, " class=\"flip-switch\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                            <input string-to-boolean");

WriteLiteralTo(__razor_template_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"result.parameters[parameter.name]\"");

WriteLiteralTo(__razor_template_writer, " id=\"resultParam_{{resultIndex}}_{{$index}}\"");

WriteLiteralTo(__razor_template_writer, "/>\r\n                                            <label");

WriteLiteralTo(__razor_template_writer, " for=\"resultParam_{{resultIndex}}_{{$index}}\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                                <div");

WriteLiteralTo(__razor_template_writer, " class=\"switch-inner\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                                    <span");

WriteLiteralTo(__razor_template_writer, " class=\"switch-on\"");

WriteLiteralTo(__razor_template_writer, ">");

                      
                      #line 73 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                                               WriteTo(__razor_template_writer, TS("Yes"));

                      
                      #line default
                      #line hidden
WriteLiteralTo(__razor_template_writer, " <i");

WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-check\"");

WriteLiteralTo(__razor_template_writer, "></i></span>\r\n                                                    <span");

WriteLiteralTo(__razor_template_writer, " class=\"switch-off\"");

WriteLiteralTo(__razor_template_writer, "><i");

WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-check\"");

WriteLiteralTo(__razor_template_writer, "></i> ");

                                                                 WriteTo(__razor_template_writer, TS("No"));

WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                </div>\r\n                    " +
"                        </label>\r\n                                        </div>\r\n   " +
"                                 </span>\r\n                                    <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"parameter.valueType !== \'checkbox\'\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");

WriteLiteralTo(__razor_template_writer, " name=\"resultParam_{{resultIndex}}_{{$index}}\"");

WriteLiteralTo(__razor_template_writer, " type=\"{{parameter.valueType ? parameter.valueType : \'text\'}}\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                               ng-model=\"result.parameters[parameter.n" +
"ame]\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                               class=\"medium\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                               parameter-name=\"{{::parameter.name}}\"" +
"");

WriteLiteralTo(__razor_template_writer, "\r\n                                               required />\r\n                         " +
"           </span>\r\n                                </span>\r\n                            </div>")
;});}));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"gri" +
"d-block rule-manager__add-rule\">\r\n                    <a class=\"grid-block\" title=\"Add\" ng-cl" +
"ick=\"vm.expandResult()\"><i class=\"fa-light fa-plus\"></i>");

            
            #line 88 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                                                  Write(TS("Result"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"mo" +
"dal--medium\" zf-modal zf-closable=\"modal\" id=\"deletePromotionResults\">\r\n            <div c" +
"lass=\"modal-content\">\r\n                <h4>");

            
            #line 93 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
               Write(TS("Are you sure you want to delete every result for this"));

            
            #line default
            #line hidden
WriteLiteral(" {{vm.entityDefinition.label}}?</h4>\r\n            </div>\r\n            <div class=\"mo" +
"dal-footer\">\r\n                <button zf-close class=\"button tertiary\">");

            
            #line 96 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                   Write(TS("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button ng-click=\"vm.deleteAllResults()\" class=\"button second" +
"ary\">");

            
            #line 97 "~/Areas/Admin/Views/Data/ControlTypes/PromotionResultsControl.cshtml"
                                                                         Write(TS("Delete"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</script>");

        }
    }
}
