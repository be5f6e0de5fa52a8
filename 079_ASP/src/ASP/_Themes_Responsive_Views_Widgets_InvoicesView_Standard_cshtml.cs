namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using RazorGenerator.Mvc;
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Async;
    using System.Web.UI;
    using System.Web.WebPages;


    /// <summary>
    /// Defines an HTML source template for RazorGenerator
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Themes/Responsive/Views/Widgets/InvoicesView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_InvoicesView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Widgets_InvoicesView_Standard_cshtml() {
        }
        public override void Execute() {
            
            #line 1 "..\..\Themes\Responsive\Views\Widgets\InvoicesView\Standard.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"InvoiceListController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <form>\r\n        <section");

WriteLiteral(" class=\"accordion search-orders\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"accord-1\"");

WriteLiteral(" class=\"accord-check\"");

WriteLiteral(" />\r\n                <label");

WriteLiteral(" id=\"tst_invoicesPage_searchInvoicesBtn\"");

WriteLiteral(" for=\"accord-1\"");

WriteLiteral(" class=\"accord-head\"");

WriteLiteral(">[% translate \'Search Invoices\' %]</label>\r\n                <article");

WriteLiteral(" class=\"accord-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-ship-to\"");

WriteLiteral(">\r\n                                <label>[% translate \'Ship To Address\' %]</label>\r\n                                <select");

WriteLiteral(" ng-model=\"vm.searchFilter.customerSequence\"");

WriteLiteral(">\r\n                                    <option");

WriteLiteral(" value=\"-1\"");

WriteLiteral(">[% translate \'Show All\' %]</option>\r\n                                    <option");

WriteLiteral(" ng-repeat=\"shipTo in vm.billTo.shipTos\"");

WriteLiteral(" value=\"{{shipTo.customerSequence}}\"");

WriteLiteral(">{{shipTo.label}}</option>\r\n                                </select>\r\n\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-invoice-num\"");

WriteLiteral(">\r\n                                <label>[% translate \'Invoice #\' %]</label>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"InvoiceNumber\"");

WriteLiteral(" id=\"InvoiceNumber\"");

WriteLiteral(" ng-model=\"vm.searchFilter.invoiceNumber\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-po\"");

WriteLiteral(">\r\n                                <label>[% translate \'PO #\' %]</label>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"PONumber\"");

WriteLiteral(" id=\"PONumber\"");

WriteLiteral(" ng-model=\"vm.searchFilter.poNumber\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-1\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-order-num\"");

WriteLiteral(">\r\n                                <label>[% translate \'Order #\' %]</label>\r\n                                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"OrderNumber\"");

WriteLiteral(" id=\"OrderNumber\"");

WriteLiteral(" ng-model=\"vm.searchFilter.orderNumber\"");

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-2\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-date\"");

WriteLiteral(">\r\n                                <label>[% translate \'Date Range\' %]</label>\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-from\"");

WriteLiteral(">\r\n                                        <em>[% translate \'From\' %]</em>\r\n                                        <input");

WriteLiteral(" id=\"tst_invoicesPage_fromDate\"");

WriteLiteral(" name=\"tst_invoicesPage_fromDate\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.fromDate\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-6 columns search-date-to\"");

WriteLiteral(">\r\n                                        <em>[% translate \'To_date\' %]</em>\r\n                                        <input");

WriteLiteral(" id=\"tst_invoicesPage_toDate\"");

WriteLiteral(" name=\"tst_invoicesPage_toDate\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.searchFilter.toDate\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-4 columns search-col-3\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"search-open-inv\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"input-lbl\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" name=\"ShowOpenOnly\"");

WriteLiteral(" id=\"ShowOpenOnly\"");

WriteLiteral(" ng-model=\"vm.searchFilter.showOpenOnly\"");

WriteLiteral(" value=\"true\"");

WriteLiteral(" />[% translate \'Open Invoices Only\' %]\r\n                                </label>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" id=\"tst_invoicesPage_searchBtn\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn primary btn-search\"");

WriteLiteral(" ng-click=\"vm.search()\"");

WriteLiteral(">[% translate \'Search\' %]</button>\r\n                        <button");

WriteLiteral(" id=\"tst_invoicesPage_clearBtn\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn secondary btn-clear\"");

WriteLiteral(" ng-click=\"vm.clear()\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                    </div>\r\n                </article>\r\n            </div>\r\n        </section>\r\n    </form>\r\n\r\n    <label");

WriteLiteral(" class=\"error\"");

WriteLiteral(" ng-if=\"vm.validationMessage\"");

WriteLiteral(" ng-bind=\"vm.validationMessage\"");

WriteLiteral("></label>\r\n\r\n    <table");

WriteLiteral(" ng-show=\"vm.customerSettings.displayAccountsReceivableBalances && vm.billTo.accountsReceivable && vm.billTo.accountsReceivable.agingBuckets.length > 0\"");

WriteLiteral(" id=\"invoice-balance\"");

WriteLiteral(">\r\n        <tbody>\r\n        <tr");

WriteLiteral(" class=\"balance-lbl\"");

WriteLiteral(">\r\n            <td");

WriteLiteral(" ng-repeat=\"agingBucket in vm.billTo.accountsReceivable.agingBuckets\"");

WriteLiteral(" ng-bind=\"agingBucket.label\"");

WriteLiteral("></td>\r\n            <td");

WriteLiteral(" class=\"totals\"");

WriteLiteral(" ng-bind=\"vm.billTo.accountsReceivable.agingBucketTotal.label\"");

WriteLiteral("></td>\r\n            <td");

WriteLiteral(" ng-if=\"vm.billTo.accountsReceivable.agingBucketFuture.amount > 0\"");

WriteLiteral(" ng-bind=\"vm.billTo.accountsReceivable.agingBucketFuture.label\"");

WriteLiteral("></td>\r\n        </tr>\r\n        <tr");

WriteLiteral(" class=\"balance-value\"");

WriteLiteral(">\r\n            <td");

WriteLiteral(" ng-repeat=\"agingBucket in vm.billTo.accountsReceivable.agingBuckets\"");

WriteLiteral(" ng-bind=\"agingBucket.amountDisplay\"");

WriteLiteral("></td>\r\n            <td");

WriteLiteral(" class=\"totals\"");

WriteLiteral(" ng-bind=\"vm.billTo.accountsReceivable.agingBucketTotal.amountDisplay\"");

WriteLiteral("></td>\r\n            <td");

WriteLiteral(" ng-if=\"vm.billTo.accountsReceivable.agingBucketFuture.amount > 0\"");

WriteLiteral(" ng-bind=\"vm.billTo.accountsReceivable.agingBucketFuture.amountDisplay\"");

WriteLiteral("></td>\r\n        </tr>\r\n        </tbody>\r\n    </table>\r\n\r\n    <div ng-cloak");

WriteLiteral(" ng-show=\"vm.invoiceHistory.invoices.length > 0\"");

WriteLiteral(">\r\n\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">[% translate \'invoices\' %]</span>\r\n        </h3>\r\n\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getInvoices()\"");

WriteLiteral("></braretia-pager>\r\n\r\n        <div");

WriteLiteral(" class=\"overflow-table medium\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                <tbody>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                                   ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'InvoiceDate\', \'sort-descending\': vm.searchFilter.sort === \'InvoiceDate DESC\'}\"");

WriteLiteral("\r\n                                   ng-click=\"vm.changeSort(\'InvoiceDate\')\"");

WriteLiteral(">\r\n                                    [% translate \'Date\' %]\r\n                                </a>\r\n                            </span>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-ordernum\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'InvoiceNumber\', \'sort-descending\': vm.searchFilter.sort === \'InvoiceNumber DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'InvoiceNumber\')\"");

WriteLiteral(">\r\n                                [% translate \'Invoice #\' %]\r\n                            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'DueDate\', \'sort-descending\': vm.searchFilter.sort === \'DueDate DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'DueDate\')\"");

WriteLiteral(">\r\n                                [% translate \'Due Date\' %]\r\n                            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-status\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'STCompanyName\', \'sort-descending\': vm.searchFilter.sort === \'STCompanyName DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'STCompanyName\')\"");

WriteLiteral(">\r\n                                [% translate \'Ship To / Pick Up\' %]\r\n                            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-po\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'CustomerPO\', \'sort-descending\': vm.searchFilter.sort === \'CustomerPO DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'CustomerPO\')\"");

WriteLiteral(">\r\n                                [% translate \'PO #\' %]\r\n                            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-terms\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'Terms\', \'sort-descending\': vm.searchFilter.sort === \'Terms DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'Terms\')\"");

WriteLiteral(">\r\n                                [% translate \'Terms\' %]\r\n                            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'InvoiceTotal\', \'sort-descending\': vm.searchFilter.sort === \'InvoiceTotal DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'InvoiceTotal\')\"");

WriteLiteral(">\r\n                                [% translate \'Total\' %]\r\n                            </a>\r\n                        </th>\r\n                        <th");

WriteLiteral(" class=\"col-balance\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"sort\"");

WriteLiteral("\r\n                               ng-class=\"{\'sort-ascending\': vm.searchFilter.sort === \'CurrentBalance\', \'sort-descending\': vm.searchFilter.sort === \'CurrentBalance DESC\'}\"");

WriteLiteral("\r\n                               ng-click=\"vm.changeSort(\'CurrentBalance\')\"");

WriteLiteral(">\r\n                                [% translate \'Balance\' %]\r\n                            </a>\r\n                        </th>\r\n                    </tr>\r\n                    <tr");

WriteLiteral(" class=\"tst_invoicesPage_invoiceLine\"");

WriteLiteral(" ng-repeat=\"invoice in vm.invoiceHistory.invoices\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" ng-href=\"[% urlForPage \'InvoiceDetailPage\' %]?invoiceNumber={{ invoice.invoiceNumber }}\"");

WriteLiteral(" ng-bind=\"invoice.invoiceDate | date:\'shortDate\'\"");

WriteLiteral("></a>\r\n                            </span>\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"col-invoicenum\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"[% urlForPage \'InvoiceDetailPage\' %]?invoiceNumber={{ invoice.invoiceNumber}}\"");

WriteLiteral(">{{ invoice.invoiceNumber }}</a></td>\r\n                        <td");

WriteLiteral(" class=\"col-duedate\"");

WriteLiteral("><a");

WriteLiteral(" ng-href=\"[% urlForPage \'InvoiceDetailPage\' %]?invoiceNumber={{ invoice.invoiceNumber }}\"");

WriteLiteral(">{{ invoice.dueDate | date:\'shortDate\' }} </a></td>\r\n                        <td");

WriteLiteral(" class=\"col-shipto\"");

WriteLiteral(" ng-bind=\"invoice.stCompanyName\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-po\"");

WriteLiteral(" ng-bind=\"invoice.customerPO\"");

WriteLiteral(" ng-click=\"vm.copyToSearch(invoice.customerPO)\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-terms\"");

WriteLiteral(" ng-bind=\"invoice.terms\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-tot\"");

WriteLiteral(" ng-bind=\"invoice.invoiceTotalDisplay\"");

WriteLiteral("></td>\r\n                        <td");

WriteLiteral(" class=\"col-balance\"");

WriteLiteral(" ng-bind=\"invoice.currentBalanceDisplay\"");

WriteLiteral("></td>\r\n                    </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" bottom=\"true\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getInvoices()\"");

WriteLiteral("></braretia-pager>\r\n\r\n        </div>\r\n\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-show=\"vm.invoiceHistory.invoices.length === 0\"");

WriteLiteral("><h3>[% translate \'No invoices found\' %].</h3></div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
