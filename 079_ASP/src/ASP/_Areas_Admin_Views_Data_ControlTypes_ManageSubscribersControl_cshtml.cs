#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ManageSubscribersControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ManageSubscribersControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ManageSubscribersControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ManageSubscribersControl_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-manage-subscribers");

WriteLiteral(" model=\"entityDetailsCtrl.model\"");

WriteLiteral("\r\n                        form=\"entityDetailsCtrl.form\"");

WriteLiteral("\r\n                        form-name=\"entityDetailsCtrl.formName\"");

WriteLiteral("\r\n                        property-service-uri=\"entityDetailsCtrl.propertyServiceUri\"");

WriteAttribute("read-only", Tuple.Create("\r\n                        read-only=\"", 362), Tuple.Create("\"", 458)
, Tuple.Create(Tuple.Create("", 399), Tuple.Create<System.Object, System.Int32>((!Model.PropertyDefinition.CanEdit).ToString().ToLower()
, 399), false)
);

WriteLiteral("></isa-manage-subscribers>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"ManageSubscribers\"");

WriteLiteral(">\r\n    <div>\r\n        <div class=\"grid-block\">\r\n            <div class=\"grid-content medium-6 form-content\">\r\n                <div class=\"title-bar\">\r\n                    <div class=\"left\">");

            
            #line 12 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                Write(TS("Subscribers"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                </div>\r\n                <section ng-if=\"vm.subscribers && vm.subscribers.length > 0\" class=\"table-content\">\r\n                    <table class=\"table\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th>\r\n                                    <input ng-click=\"vm.moveAll(\'right\')\" type=\"checkbox\" />\r\n                                </th>\r\n                                <th ng-click=\"vm.changeSort(\'email\', \'column1\')\" ng-class=\"{\r\n                                    \'is-sorted-asc\': vm.sortAsc(\'email\', \'column1\'),\r\n                                    \'is-sorted-desc\': vm.sortDesc(\'email\', \'column1\') }\" class=\"is-actionable\">\r\n                                    <div class=\"column-header\">");

            
            #line 24 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                                          Write(TS("Email"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                </th>\r\n                                <th ng-click=\"vm.changeSort(\'createdOn\', \'column1\')\" ng-class=\"{\r\n                                    \'is-sorted-asc\': vm.sortAsc(\'createdOn\', \'column1\'),\r\n                                    \'is-sorted-desc\': vm.sortDesc(\'createdOn\', \'column1\') }\" class=\"is-actionable\">\r\n                                    <div class=\"column-header\">");

            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                                          Write(TS("Create Date"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                </th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n                            <tr ng-repeat=\"subscriber in vm.subscribers | orderBy:vm.orderField(\'column1\', \'email\'):vm.reverse(\'column1\')\">\r\n                                <td>\r\n                                    <input ng-click=\"vm.moveTo(subscriber, \'right\')\" type=\"checkbox\" />\r\n                                </td>\r\n                                <td ng-bind=\"subscriber.email\"></td>\r\n                                <td ng-bind=\"subscriber.createdOn\"></td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                </section>\r\n            </div>\r\n            <div class=\"grid-content medium-6 form-content\">\r\n                <div class=\"title-bar\">\r\n                    <div class=\"left\">");

            
            #line 49 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                Write(TS("Available Subscribers"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                </div>\r\n                <section ng-if=\"vm.availableSubscribers && vm.availableSubscribers.length > 0\" class=\"table-content\">\r\n                    <table class=\"table\">\r\n                        <thead>\r\n                            <tr>\r\n                                <th>\r\n                                    <input ng-click=\"vm.moveAll(\'left\')\" type=\"checkbox\" />\r\n                                </th>\r\n                                <th ng-click=\"vm.changeSort(\'email\', \'column2\')\" ng-class=\"{\r\n                                    \'is-sorted-asc\': vm.sortAsc(\'email\', \'column2\'),\r\n                                    \'is-sorted-desc\': vm.sortDesc(\'email\', \'column2\') }\" class=\"is-actionable\">\r\n                                    <div class=\"column-header\">");

            
            #line 61 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                                          Write(TS("Email"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                </th>\r\n                                <th ng-click=\"vm.changeSort(\'createdOn\', \'column2\')\" ng-class=\"{\r\n                                    \'is-sorted-asc\': vm.sortAsc(\'createdOn\', \'column2\'),\r\n                                    \'is-sorted-desc\': vm.sortDesc(\'createdOn\', \'column2\') }\" class=\"is-actionable\">\r\n                                    <div class=\"column-header\">");

            
            #line 66 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                                          Write(TS("Create Date"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                                </th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n                            <tr ng-repeat=\"subscriber in vm.availableSubscribers | orderBy:vm.orderField(\'column2\', \'email\'):vm.reverse(\'column2\')\">\r\n                                <td>\r\n                                    <input ng-click=\"vm.moveTo(subscriber, \'left\')\" type=\"checkbox\" />\r\n                                </td>\r\n                                <td ng-bind=\"subscriber.email\"></td>\r\n                                <td ng-bind=\"subscriber.createdOn\"></td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                </section>\r\n                <div>\r\n                    <br />\r\n                    <a class=\"button\" ng-click=\"vm.sendEmails()\" ng-disabled=\"!vm.model.canSubscribe\">");

            
            #line 83 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                                                                                       Write(TS("Send Email to All Subscribers"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                    <a class=\"button\" ng-click=\"vm.exportSubscribed()\">");

            
            #line 84 "..\..\Areas\Admin\Views\Data\ControlTypes\ManageSubscribersControl.cshtml"
                                                                  Write(TS("Export Subscribed Users"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
