namespace ASP
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RfqMyQuotesView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RfqMyQuotesView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_RfqMyQuotesView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 2 "..\..\..\Themes\Responsive\Views\Widgets\RfqMyQuotesView\Standard.cshtml"

WriteLiteral("[% if Model.SalespersonsCount > 0 -%]\r\n    <div");

WriteLiteral(" ng-controller=\"MyQuotesController as vm\"");

WriteLiteral(" ng-cloak>\r\n        <form");

WriteLiteral(" novalidate");

WriteLiteral(" id=\"myQuotesForm\"");

WriteLiteral(" ng-show=\"vm.quotes\"");

WriteLiteral(">\r\n            <section");

WriteLiteral(" class=\"accordion search-quotes\"");

WriteLiteral(">\r\n                <div>\r\n                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" />\r\n                    <label");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search Quotes\' %]</label>\r\n                    <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"search-date search-sub-date\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Requested Date Range\' %]</l" +
"abel>\r\n                                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                            <em>[% translate \'From\' %]</em>\r\n     " +
"                                       <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"fromDate\"");

WriteLiteral(" id=\"fromDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.fromDate\"");

WriteLiteral(" />\r\n                                        </div>\r\n                                   " +
"     <div");

WriteLiteral(" class=\"small-6 columns\"");

WriteLiteral(">\r\n                                            <em>[% translate \'To\' %]</em>\r\n         " +
"                                   <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"toDate\"");

WriteLiteral(" id=\"toDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.toDate\"");

WriteLiteral(" />\r\n                                        </div>\r\n                                    " +
"</div>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"search-date search-sub-date\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Expires Date Range\' %]</la" +
"bel>\r\n                                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                            <em>[% translate \'From\' %]</em>\r\n      " +
"                                      <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"expiresFromDate\"");

WriteLiteral(" id=\"expiresFromDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.expireFromDate\"");

WriteLiteral(" />\r\n                                        </div>\r\n                                    " +
"    <div");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                            <em>[% translate \'To\' %]</em>\r\n        " +
"                                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"expiresToDate\"");

WriteLiteral(" id=\"expiresToDate\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.expireToDate\"");

WriteLiteral(" />\r\n                                        </div>\r\n                                    " +
"</div>\r\n                                </div>\r\n                            </div>\r\n         " +
"                   <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"search-quote-num\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Quote #\' %]</label>\r\n       " +
"                             <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"quoteNumber\"");

WriteLiteral(" id=\"orderNumber\"");

WriteLiteral(" ng-model=\"vm.searchFilter.quoteNumber\"");

WriteLiteral(" />\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"search-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Type\' %]</label>\r\n       " +
"                             <select");

WriteLiteral(" id=\"Type\"");

WriteLiteral(" ng-model=\"vm.selectedType\"");

WriteLiteral(">\r\n                                        <option");

WriteLiteral(" selected=\"selected\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"Quote\"");

WriteLiteral(">[% translate \'Sales\' %]</option>\r\n                                        <option");

WriteLiteral(" value=\"Job\"");

WriteLiteral(">[% translate \'Job\' %]</option>\r\n                                    </select>\r\n  " +
"                              </div>\r\n                                <div");

WriteLiteral(" class=\"search-status\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Status\' %]</label>\r\n     " +
"                               <select");

WriteLiteral(" id=\"Status\"");

WriteLiteral(" ng-model=\"vm.selectedStatus\"");

WriteLiteral(">\r\n                                        <option");

WriteLiteral(" selected=\"selected\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"QuoteCreated\"");

WriteLiteral(">[% translate \'Created\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"QuoteRequested\"");

WriteLiteral(">[% translate \'Requested\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"QuoteRejected\"");

WriteLiteral(">[% translate \'Rejected\' %]</option>\r\n                                        <optio" +
"n");

WriteLiteral(" value=\"QuoteProposed\"");

WriteLiteral(">[% translate \'Proposed\' %]</option>\r\n                                    </select>\r\n  " +
"                              </div>\r\n                            </div>\r\n                      " +
"      <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"search-sales-rep\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Sales Rep\' %]</label>\r\n    " +
"                                <select");

WriteLiteral(" ng-model=\"vm.searchFilter.salesRepNumber\"");

WriteLiteral(" ng-options=\"salesRep.salespersonNumber as salesRep.name for salesRep in vm.salesRepList" +
"\"");

WriteLiteral(">\r\n                                        <option");

WriteLiteral(" ng-selected=\"selected\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                    </select>\r\n  " +
"                              </div>\r\n                                <div");

WriteLiteral(" class=\"search-user\"");

WriteLiteral(">\r\n                                    <label>[% translate \'User\' %]</label>\r\n        " +
"                            <select");

WriteLiteral(" ng-model=\"vm.searchFilter.userId\"");

WriteLiteral(" ng-options=\"user.id as user.userName for user in vm.userList\"");

WriteLiteral(">\r\n                                        <option");

WriteLiteral(" ng-selected=\"selected\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                    </select>\r" +
"\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"search-customer\"");

WriteLiteral(">\r\n                                    <label>[% translate \'Customer\' %]</label>\r\n  " +
"                                  <select");

WriteLiteral(" ng-model=\"vm.searchFilter.customerId\"");

WriteLiteral(" ng-options=\"customer.id as (customer.customerNumber + \' - \' + customer.customerName" +
") for customer in vm.customerList\"");

WriteLiteral(">\r\n                                        <option");

WriteLiteral(" ng-selected=\"selected\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select\' %]</option>\r\n                                    </select>\r\n  " +
"                              </div>\r\n                            </div>\r\n                      " +
"  </div>\r\n                        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                            <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                        </div>\r\n               " +
"     </article>\r\n                </div>\r\n            </section>\r\n        </form>\r\n\r\n     " +
"   <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-bind=\"vm.error\"");

WriteLiteral("></p>\r\n        <div");

WriteLiteral(" ng-show=\"vm.quotes.length === 0\"");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral("><h3>[% siteMessage \'Rfq_NoQuotesMessage\' %]</h3></div>\r\n        <div");

WriteLiteral(" ng-show=\"vm.quotes.length > 0\"");

WriteLiteral(">\r\n\r\n            <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral("><span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'quotes\' %]</span></h3>\r\n            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getQuotes()\"");

WriteLiteral("></braretia-pager>\r\n            <div");

WriteLiteral(" class=\"overflow-table medium\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"info-tbl sales-my-quotes\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr>\r\n                  " +
"          <th");

WriteLiteral(" class=\"col-num\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">[% translate \'Quote\' %] #</span></th>\r\n                            <th");

WriteLiteral(" class=\"col-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral(">[% translate \'Type\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(">[% translate \'Status\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral(">[% translate \'Requested\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral(">[% translate \'Expires\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-rep\"");

WriteLiteral(">[% translate \'Sales Rep\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-user\"");

WriteLiteral(">[% translate \'User\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral(">[% translate \'Customer\' %]</th>\r\n                        </tr>\r\n                 " +
"       <tr");

WriteLiteral(" id=\"tst_myQuotes_quoteLine_{{::quote.id}}\"");

WriteLiteral(" ng-repeat=\"quote in vm.quotes\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" class=\"col-num\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"[% urlForPage \'RfqQuoteDetailsPage\' %]/?quoteId={{quote.id}}\"");

WriteLiteral(" title=\"[% translate \'View Quote\' %]\"");

WriteLiteral(" ng-bind=\"quote.quoteNumber\"");

WriteLiteral("></a></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.typeDisplay\"");

WriteLiteral("></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-status\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.statusDisplay\"");

WriteLiteral("></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.orderDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.expirationDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-rep\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.salespersonName\"");

WriteLiteral("></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-user\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.userName\"");

WriteLiteral("></span></td>\r\n                            <td");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.customerNumber + \'-\' + quote.customerName\"");

WriteLiteral("></span></td>\r\n                        </tr>\r\n                    </tbody>\r\n        " +
"        </table>\r\n            </div>\r\n            <braretia-pager");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getQuotes()\"");

WriteLiteral("></braretia-pager>\r\n        </div>\r\n    </div>\r\n[% else -%]\r\n    <div");

WriteLiteral(" ng-controller=\"MyQuotesController as vm\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" ng-show=\"!vm.quotes || vm.quotes.length === 0\"");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(">\r\n            <h3>[% siteMessage \'Rfq_NoQuotesMessage\' %]</h3>\r\n        </div>" +
"\r\n        <div");

WriteLiteral(" ng-show=\"vm.quotes && vm.quotes.length > 0\"");

WriteLiteral(">\r\n            <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral("><span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span> <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'quotes\' %]</span></h3>\r\n            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getQuotes()\"");

WriteLiteral("></braretia-pager>\r\n            <div");

WriteLiteral(" class=\"overflow-table small\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"info-tbl my-quotes\"");

WriteLiteral(">\r\n                    <tbody>\r\n                    <tr>\r\n                        <t" +
"h");

WriteLiteral(" class=\"col-num\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">[% translate \'Quote\' %] #</span></th>\r\n                        <th");

WriteLiteral(" class=\"col-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral(">[% translate \'Type\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(">[% translate \'Status\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral(">[% translate \'Requested\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral(">[% translate \'Expires\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral(">[% translate \'Customer\' %]</th>\r\n                        <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">[% translate \'Ship To / Pick Up\' %]</th>\r\n                    </tr>\r\n          " +
"          <tr");

WriteLiteral(" ng-repeat=\"quote in vm.quotes\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-num\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"[% urlForPage \'RfqQuoteDetailsPage\' %]?quoteId={{quote.id}}\"");

WriteLiteral(" title=\"[% translate \'View Quote\' %]\"");

WriteLiteral(" ng-bind=\"quote.quoteNumber\"");

WriteLiteral("></a></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-type\"");

WriteLiteral(" ng-if=\"vm.quoteSettings.jobQuoteEnabled\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.typeDisplay\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-status\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.statusDisplay\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-submitted\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.orderDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-exp\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.expirationDate | date:\'shortDate\'\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-cust\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.customerName\"");

WriteLiteral("></span></td>\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"quote.shipToFullAddress\"");

WriteLiteral("></span></td>\r\n                    </tr>\r\n                    </tbody>\r\n         " +
"       </table>\r\n                <braretia-pager");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getQuotes()\"");

WriteLiteral("></braretia-pager>\r\n            </div>\r\n        </div>\r\n    </div>\r\n[% endif -%]");

        }
    }
}
