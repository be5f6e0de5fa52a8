#pragma warning disable 1591

namespace ASP
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Import/Details.cshtml")]
    public class _Areas_Admin_Views_Import_Details_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ImportDetailsViewModel>
    {
        public _Areas_Admin_Views_Import_Details_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\Admin\Views\Import\Details.cshtml"
  
    string testKey = $"tst_{Model.PluralizedName}ImportDetails";

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


WriteLiteral("<isa-import-details");
WriteAttribute("pluralized-entity-name", Tuple.Create(" pluralized-entity-name=\"", 170), Tuple.Create("\"", 221)
, Tuple.Create(Tuple.Create("", 195), Tuple.Create<System.Object, System.Int32>(
            #line 4 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                       Model.PluralizedName
            
            #line default
            #line hidden
, 195), false)
);
WriteAttribute("pluralized-entity-label", Tuple.Create("\r\n                    pluralized-entity-label=\"", 222), Tuple.Create("\"", 296)
, Tuple.Create(Tuple.Create("", 269), Tuple.Create<System.Object, System.Int32>(
            #line 5 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                      Model.PluralizedLabel
            
            #line default
            #line hidden
, 269), false)
);
WriteAttribute("job-id", Tuple.Create("\r\n                    job-id=\"", 297), Tuple.Create("\"", 344)
, Tuple.Create(Tuple.Create("", 327), Tuple.Create<System.Object, System.Int32>(
            #line 6 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                          Model.JobId
            
            #line default
            #line hidden
, 327), false)
);
WriteAttribute("id", Tuple.Create("\r\n                    id=\"", 345), Tuple.Create("\"", 385)
, Tuple.Create(Tuple.Create("", 371), Tuple.Create<System.Object, System.Int32>(
            #line 7 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                    testKey
            
            #line default
            #line hidden
, 371), false)
);
WriteLiteral(">\r\n</isa-import-details>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"importDetails\"");

WriteLiteral(">\r\n    <div class=\"title-bar\">\r\n        <span class=\"title left\">\r\n");

WriteLiteral("            ");

            
            #line 14 "..\..\Areas\Admin\Views\Import\Details.cshtml"
       Write(TS("Import"));

            
            #line default
            #line hidden
WriteLiteral(" {{vm.pluralizedEntityLabel}} - ");

            
            #line 14 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                Write(TS("Job"));

            
            #line default
            #line hidden
WriteLiteral(" #{{vm.job.jobNumber}}\r\n            <i class=\"datetime\" ng-show=\"!vm.job.isStarted\">");

            
            #line 15 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                       Write(TS("In queue"));

            
            #line default
            #line hidden
WriteLiteral("</i>\r\n            <i class=\"datetime\" ng-show=\"vm.job.isStarted\">");

            
            #line 16 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                       Write(TS("Started"));

            
            #line default
            #line hidden
WriteLiteral(": {{vm.job.jobStartTime | date:\'short\'}} </i>\r\n        </span>\r\n        <span c" +
"lass=\"right\">\r\n            <a class=\"button tertiary\" ng-click=\"vm.navigateToAllJob" +
"s()\">");

            
            #line 18 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                  Write(TS("View All Jobs"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            <a class=\"button tertiary\" ng-click=\"vm.return()\">");

            
            #line 19 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                       Write(TS("Return to"));

            
            #line default
            #line hidden
WriteLiteral(" {{vm.pluralizedEntityLabel}}</a>\r\n            <a class=\"button\" href=\"javascript:" +
"void();\" ng-click=\"vm.cancel()\" ng-disabled=\"vm.job.isBeingCancelled\" ng-show=\"v" +
"m.job.isStarted && !vm.job.isFinished && !vm.job.isCanceled\">");

            
            #line 20 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                           Write(TS("Cancel Import"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n        </span>\r\n    </div>\r\n    <div class=\"small-12 medium-8 grid-cont" +
"ent form-content\">\r\n        <br />\r\n        <div class=\"grid-block vertical import" +
"-status\" ng-show=\"vm.job.isStarted\">\r\n            <div class=\"grid-block row borde" +
"r\">\r\n                <div class=\"title-bar\">\r\n                    <div class=" +
"\"title\" ng-show=\"vm.job.isStarted && !vm.job.isFinished && !vm.job.isCanceled\">\r\n " +
"                       <div class=\"validationloader green\"></div>\r\n              " +
"          <span ng-if=\"vm.job.isValidation==true\">\r\n                            {" +
"{\'");

            
            #line 27 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                               Write(TS("Validating row {0} of {1}"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter: vm.job.jobRecordsImported:vm.job.jobRecordsCount}}\r\n       " +
"                 </span>\r\n                        <span ng-if=\"vm.job.isValidatio" +
"n==false\">\r\n                            {{\'");

            
            #line 30 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                               Write(TS("Importing row {0} of {1}"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter: vm.job.jobRecordsImported:vm.job.jobRecordsCount}}\r\n       " +
"                 </span>\r\n                    </div>\r\n                    <div c" +
"lass=\"title\" ng-show=\"vm.job.isFinished && !vm.job.isCanceled && !vm.job.hasErrors" +
"\">{{ vm.job.isValidation ? \'Validation\' : \'Import\' }} ");

            
            #line 32 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                                                       Write(TS("Complete"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    <div class=\"title\" ng-show=\"vm.job.isFinished && !v" +
"m.job.isCanceled && vm.job.hasErrors\">{{ vm.job.isValidation ? \'Validation\' : \'Im" +
"port\' }} ");

            
            #line 33 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                                                               Write(TS("Complete: Errors Found"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    <div class=\"title\" ng-show=\"vm.job.isCanceled\">\r\n   " +
"                     <span ng-if=\"vm.job.isValidation==true\">\r\n                " +
"            {{\'");

            
            #line 36 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                               Write(TS("Validation Canceled at row {0} of {1}"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter: vm.job.jobRecordsImported:vm.job.jobRecordsCount }}\r\n       " +
"                 </span>\r\n                        <span ng-if=\"vm.job.isValidatio" +
"n==false\">\r\n                            {{\'");

            
            #line 39 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                               Write(TS("Import Canceled at row {0} of {1}"));

            
            #line default
            #line hidden
WriteLiteral("\'|stringformatfilter: vm.job.jobRecordsImported:vm.job.jobRecordsCount }}\r\n       " +
"                 </span>\r\n                    </div>\r\n                </div>\r\n  " +
"              <div class=\"grid-block import-details\" ng-show=\"!vm.job.isFinished" +
" && !vm.job.isCanceled\">\r\n                    <div class=\"grid-content form-conte" +
"nt\">\r\n                        <p ng-show=\"vm.job.jobErrors > 0\">{{vm.job.jobErro" +
"rs}} ");

            
            #line 45 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                          Write(TS("rows have errors"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                        <p ng-show=\"vm.job.jobErrors == 0\">");

            
            #line 46 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                     Write(TS("No errors found"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n " +
"           <br />\r\n            <div ng-if=\"vm.job.isFinished && !vm.job.isFailed\">\r" +
"\n                <div class=\"grid-block vertical border import-msg errors\" ng-sh" +
"ow=\"vm.job.jobErrors > 0\">\r\n                    <div class=\"title-bar\">\r\n        " +
"                <div class=\"left title\"><i class=\"fa-light fa-triangle-exclamati" +
"on\"></i><span id=\"");

            
            #line 53 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                          Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_failedCount\">{{vm.job.jobErrors}}</span> ");

            
            #line 53 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                                                               Write(TS("rows have errors"));

            
            #line default
            #line hidden
WriteLiteral(".</div>\r\n                    </div>\r\n                    <div class=\"grid-bloc" +
"k row\">\r\n                        <div class=\"grid-content form-content\">\r\n       " +
"                     <p>");

            
            #line 56 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                      Write(TS("Please download the file below to review and fix errors"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                            <a class=\"button\" id=\"");

            
            #line 57 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                          Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_downloadErrorFile\" ng-click=\"vm.setActiveToFalse()\" ng-href=\"");

            
            #line 57 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                 Write(Url.Action("GetFile", "Import"));

            
            #line default
            #line hidden
WriteLiteral("?file={{(vm.job.isValidation ? vm.job.fileLocation : vm.job.fileLocation.replace(\'" +
".xls\', \'_Errors.xls\')) + \'&\' + vm.getAccessTokenQueryString()}}\" target=\"_blank" +
"\">");

            
            #line 57 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                                                                                                                                           Write(TS("Download File With Errors"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                        </div>\r\n                    </div>\r\n                " +
"</div>\r\n                <br />\r\n                <div class=\"grid-block vertical b" +
"order import-msg complete\" ng-show=\"vm.job.isFinished\">\r\n                    <" +
"div class=\"title-bar\">\r\n                        <div class=\"left title\">\r\n      " +
"                      <i class=\"fa-light fa-circle-check\"></i><span id=\"");

            
            #line 63 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                                            Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_importedCount\">{{vm.job.jobRecordsImported - vm.job.jobErrors}}</span> {{vm.plura" +
"lizedEntityLabel}} ");

            
            #line 63 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                                                                                                                                                                          Write(TS("imported"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n                        </div>\r\n                    </div>\r\n           " +
"         <div class=\"grid-block row\">\r\n                        <div class=\"gri" +
"d-content form-content\">\r\n                            <dl class=\"inline\">\r\n     " +
"                           <dt>");

            
            #line 67 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                               Write(TS("New"));

            
            #line default
            #line hidden
WriteLiteral(":</dt>\r\n                                <dd id=\"");

            
            #line 68 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                    Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_newCount\">{{vm.job.jobRecordsAdded}}</dd>\r\n                                <dt>");

            
            #line 69 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                               Write(TS("Updated"));

            
            #line default
            #line hidden
WriteLiteral(":</dt>\r\n                                <dd id=\"");

            
            #line 70 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                    Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_updatedCount\">{{vm.job.jobRecordsModified}}</dd>\r\n                      " +
"      </dl>\r\n                            <a class=\"button tertiary\" id=\"");

            
            #line 72 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                     Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_downloadOriginalFile\" ng-href=\"");

            
            #line 72 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                              Write(Url.Action("GetFile", "Import"));

            
            #line default
            #line hidden
WriteLiteral("?file={{vm.job.fileLocation + \'&\' + vm.getAccessTokenQueryString()}}\" target=\"_blan" +
"k\">");

            
            #line 72 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                     Write(TS("Download Original File"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                        </div>\r\n                    </div>\r\n              " +
"  </div>\r\n            </div>\r\n            <div ng-if=\"vm.job.isFinished && vm.j" +
"ob.isFailed\">\r\n                <div class=\"grid-block vertical border import-msg" +
" errors\">\r\n                    <div class=\"title-bar\">\r\n                       " +
" <div class=\"left title\"><i class=\"fa-light fa-triangle-exclamation\"></i>");

            
            #line 77 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                          Write(TS("The import failed"));

            
            #line default
            #line hidden
WriteLiteral(".</div>\r\n                    </div>\r\n                    <div class=\"grid-blo" +
"ck row\">\r\n                        <div class=\"grid-content form-content\">\r\n    " +
"                        <p>");

            
            #line 80 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                      Write(TS("Please review the integration job log to determine cause of failure"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                            <a class=\"button\" ng-href=\"{{\'/admin/data/int" +
"egrationjobs/\' + vm.jobId}}\">");

            
            #line 81 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                               Write(TS("View Job Detail"));

            
            #line default
            #line hidden
WriteLiteral("s</a>\r\n                            <a class=\"button tertiary\" id=\"");

            
            #line 82 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                     Write(testKey);

            
            #line default
            #line hidden
WriteLiteral("_downloadOriginalFile\" ng-href=\"");

            
            #line 82 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                               Write(Url.Action("GetFile", "Import"));

            
            #line default
            #line hidden
WriteLiteral("?file={{vm.job.fileLocation + \'&\' + vm.getAccessTokenQueryString()}}\" target=\"_blan" +
"k\">");

            
            #line 82 "..\..\Areas\Admin\Views\Import\Details.cshtml"
                                                                                                                                                                                                      Write(TS("Download Original File"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                        </div>\r\n                    </div>\r\n              " +
"  </div>\r\n            </div>\r\n        </div>\r\n        <br />\r\n    </div>\r\n</scrip" +
"t>");

        }
    }
}
#pragma warning restore 1591
