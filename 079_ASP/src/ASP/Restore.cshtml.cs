namespace ASP
{
    using System;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/Restore.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_Restore_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.ContentItems.RestoreViewModel>
    {
        public _Areas_ContentAdmin_Views_ContentItems_Restore_cshtml()
        {
        }
        public override void Execute()
        {

            #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
  
    Layout = "/Areas/ContentAdmin/Views/Shared/_ModalLayout.cshtml";
    var prefix = "tst_restoreModal";


#line default
#line hidden

WriteLiteral("\r\n");

            
            #line 5 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
DefineSection("ClassName", () => {
    
            WriteLiteral(" cms-restoreModal clearfix ");
    
            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
});


#line default
#line hidden

WriteLiteral("\r\n");

            
            #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
DefineSection("Header", () => {
    WriteLiteral("\r\n    Restore\r\n");
    
    #line 9 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
     if (Model.IsRootVariant)
    {

        
        #line default
        #line hidden
        WriteLiteral("        ");

        
        #line 11 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
       Write("Shared Fields on ");

        
        #line default
        #line hidden
        WriteLiteral("\r\n");

        
        #line 12 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
    }

    
    #line default
    #line hidden
    WriteLiteral("    ");

    
    #line 13 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
Write(Model.Page.DisplayName());

    
    #line default
    #line hidden
    WriteLiteral("\r\n");

    
    #line 14 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
     if (!Model.IsRootVariant && Model.HasMultipleVariants)
    {

        
        #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
   Write(Model.Page.VariantName.IsBlank() ? string.Empty : $"- {Model.Page.VariantName}");

        
        #line default
        #line hidden
        
        #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                         
    }

    
    #line default
    #line hidden
});


#line default
#line hidden
WriteLiteral("\r\n<div id=\"");

            
            #line 19 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
        Write(prefix);

            
            #line default
            #line hidden
WriteLiteral("\">\r\n");

            
            #line 20 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
     if (Model.FuturePublishDate.HasValue)
    {

        
        #line default
        #line hidden
        WriteLiteral("        <p>\r\n            This page is set up to publish on <span class=\"clientDateDisplay\"");

        WriteAttribute("data-utcDate", Tuple.Create(" data-utcDate=\"", 694), Tuple.Create("\"", 768)
, Tuple.Create(Tuple.Create("", 710), Tuple.Create<System.Object, System.Int32>((System.Double)(Model.FuturePublishDate.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds
, 710), false)
);

WriteLiteral("></span>\r\n            at <span class=\"clientTimeDisplay\"");

            WriteAttribute("data-utcDate", Tuple.Create(" data-utcDate=\"", 834), Tuple.Create("\"", 908)
, Tuple.Create(Tuple.Create("", 850), Tuple.Create<System.Object, System.Int32>((System.Double)(Model.FuturePublishDate.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds
, 850), false)
);

WriteLiteral(@"></span>.
            That future publish date must be cleared before the page may be modified.
        </p>
");

        
        #line default
        #line hidden
WriteLiteral("        <div class=\"buttonArea\">\r\n            <button class=\"cms-close cms-button\" type=\"button\">Cancel</button>" +
"\r\n        </div>\r\n");

            
            #line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
    }
    else
    {
        using (Html.BeginForm(new { @id = Model.IsRootVariant ? Model.Page.VariantKey : Model.Page.ContentKey }))
        {
            
            #line 40 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
             if (Model.PublishedDates.Count > 1)
            {
                            
                WriteLiteral("                <div class=\"table-container\">\r\n");



WriteLiteral("                    <table class=\"info-tbl\">\r\n                        <thead>\r\n         " +
"               <tr>\r\n                            <th>Publish Date</th>\r\n           " +
"                 <th></th>\r\n                            <th></th>\r\n               " +
"             <th></th>\r\n                        </tr>\r\n                        " +
"</thead>\r\n                        <tbody>\r\n");

                
                #line 56 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                         foreach (var date in Model.PublishedDates)
                        {
                            if (date != Model.PublishedDates[0] || Model.HasUnpublishedChanges)
                            {
                                
                                WriteLiteral("                                <tr");

                WriteAttribute("class", Tuple.Create(" class=\"", 2632), Tuple.Create("\"", 2669)
            , Tuple.Create(Tuple.Create("", 2640), Tuple.Create<System.Object, System.Int32>(prefix
            , 2640), false), Tuple.Create(Tuple.Create("", 2656), Tuple.Create("_restorePoint", 2656), true)
);

WriteLiteral(" data-date=\"");

                
                #line 58 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                Write(date.ToString("O"));

                
                #line default
                #line hidden
WriteLiteral("\">\r\n                                    <td>\r\n                                       " +
" <strong class=\"clientDateDisplay\"");

WriteAttribute("data-utcDate", Tuple.Create(" data-utcDate=\"", 2918), Tuple.Create("\"", 2974)
, Tuple.Create(Tuple.Create("", 2934), Tuple.Create<System.Object, System.Int32>((System.Double)(date.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds
, 2934), false)
);

WriteLiteral("></strong>\r\n                                        <em class=\"clientTimeDisplay\"");

WriteAttribute("data-utcDate", Tuple.Create(" data-utcDate=\"", 3081), Tuple.Create("\"", 3137)
, Tuple.Create(Tuple.Create("", 3097), Tuple.Create<System.Object, System.Int32>((System.Double)(date.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds
, 3097), false)
);

WriteLiteral(@"></em>
                                    </td>
                                    <td>
                                        <ul>
");

                
                #line 65 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                             foreach (var context in Model.ContextsForPublishedDates[date])
                                            {
                                                
                WriteLiteral("                                                <li>");

                
                #line 67 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                               Write(context.LanguageDescription);

                
                #line default
                #line hidden
WriteLiteral(" / ");

                
                #line 67 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                            Write(context.PersonaName);

                
                #line default
                #line hidden
WriteLiteral(" / ");

                
                #line 67 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                        Write(context.DeviceType);

                
                #line default
                #line hidden
WriteLiteral("</li>\r\n");

                
                #line 68 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                            }

                
                #line default
                #line hidden
WriteLiteral("                                        </ul>\r\n                                    " +
"</td>\r\n                                    <td>\r\n");

                
                #line 71 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                         if (Model.IsRootVariant)
                                        {
                                            
                WriteLiteral("                                            <a");

                WriteAttribute("class", Tuple.Create(" class=\"", 3811), Tuple.Create("\"", 3867)
            , Tuple.Create(Tuple.Create("", 3819), Tuple.Create("btn-showChanges", 3819), true)
            , Tuple.Create(Tuple.Create(" ", 3834), Tuple.Create<System.Object, System.Int32>(prefix
            , 3835), false), Tuple.Create(Tuple.Create("", 3851), Tuple.Create("_showChangesLink", 3851), true)
);

WriteLiteral(" data-date=\"");

                
                #line 73 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                                                          Write(date.ToString("O"));

                
                #line default
                #line hidden
WriteLiteral("\" href=\"#\">Show Changes</a>\r\n");

                
                #line 74 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                        }
                                        else
                                        {
                                            
                WriteLiteral("                                            <a");

                WriteAttribute("class", Tuple.Create(" class=\"", 4119), Tuple.Create("\"", 4167)
            , Tuple.Create(Tuple.Create("", 4127), Tuple.Create("btn-compare", 4127), true)
            , Tuple.Create(Tuple.Create(" ", 4138), Tuple.Create<System.Object, System.Int32>(prefix
            , 4139), false), Tuple.Create(Tuple.Create("", 4155), Tuple.Create("_compareLink", 4155), true)
);

WriteLiteral(" data-date=\"");

                
                #line 77 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                                      Write(date.ToString("O"));

                
                #line default
                #line hidden
WriteLiteral("\"");

WriteAttribute("href", Tuple.Create(" href=\"", 4213), Tuple.Create("\"", 4347)
            
            #line 77 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
, Tuple.Create(Tuple.Create("", 4220), Tuple.Create<System.Object, System.Int32>(Url.Action("Compare", "ContentItems", new { @id = Model.Page.ContentKey, @date = date.ToString("O") })
            
            #line default
            #line hidden
, 4220), false)
);

WriteLiteral(" target=\"_blank\">Compare</a>\r\n");

                
                #line 78 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                        }

                
                #line default
                #line hidden
WriteLiteral("                                    </td>\r\n                                    <t" +
"d><input");

WriteAttribute("class", Tuple.Create(" class=\"", 4510), Tuple.Create("\"", 4553)
            , Tuple.Create(Tuple.Create("", 4518), Tuple.Create<System.Object, System.Int32>(prefix
            , 4518), false), Tuple.Create(Tuple.Create("", 4534), Tuple.Create("_selectRestorePoint", 4534), true)
);

WriteLiteral(" type=\"radio\"");

WriteAttribute("value", Tuple.Create(" value=\"", 4567), Tuple.Create("\"", 4607)
            
            #line 79 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
, Tuple.Create(Tuple.Create("", 4575), Tuple.Create<System.Object, System.Int32>(date.ToString("O")
            
            #line default
            #line hidden
, 4575), false)
);

WriteLiteral(" name=\"RestoreDate\" /></td>\r\n                                </tr>\r\n");

                
                #line 81 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                if (Model.IsRootVariant)
                                {
                                    
                WriteLiteral("                                    <tr");

WriteAttribute("style", Tuple.Create(" style=\"", 4824), Tuple.Create("\"", 4851), Tuple.Create(Tuple.Create("", 4832), Tuple.Create("display:", 4832), true), Tuple.Create(Tuple.Create(" ", 4840), Tuple.Create("none;", 4841), true)
);

WriteLiteral(">\r\n                                        <td colspan=\"4\"");

WriteAttribute("class", Tuple.Create(" class=\"", 4894), Tuple.Create("\"", 4953)
            , Tuple.Create(Tuple.Create("", 4902), Tuple.Create("changes-container", 4902), true)
            , Tuple.Create(Tuple.Create(" ", 4919), Tuple.Create<System.Object, System.Int32>(prefix
            , 4920), false), Tuple.Create(Tuple.Create("", 4936), Tuple.Create("_changesContainer", 4936), true)
);

WriteLiteral(" data-date=\"");

                
                #line 83 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                            Write(date.ToString("O"));

                
                #line default
                #line hidden
WriteLiteral(@""">
                                            <table>
                                                <thead>
                                                <tr>
                                                    <th>Field</th>
                                                    <th>Current Value</th>
                                                    <th>Old Value</th>
                                                </tr>
                                                </thead>
");

                
                #line 92 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                 foreach (var change in Model.SharedFieldChanges[date])
                                                {
                                                    
                WriteLiteral("                                                    <tr>\r\n  " +
"                                                      <td>");

                
                #line 94 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                       Write(change.Name);

                
                #line default
                #line hidden
WriteLiteral("</td>\r\n                                                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 5863), Tuple.Create("\"", 5937)
            , Tuple.Create(Tuple.Create("", 5871), Tuple.Create<System.Object, System.Int32>(prefix
            , 5871), false), Tuple.Create(Tuple.Create("", 5887), Tuple.Create("_field_", 5887), true), Tuple.Create(Tuple.Create("", 5894), Tuple.Create<System.Object, System.Int32>(change.Name.Replace(" ", "")
            
            #line 95 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                , 5894), false), Tuple.Create(Tuple.Create("", 5924), Tuple.Create("_currentValue", 5924), true)
);

WriteLiteral(">");

                
                #line 95 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                                                                 Write(change.CurrentValue);

                
                #line default
                #line hidden
WriteLiteral("</td>\r\n                                                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 6024), Tuple.Create("\"", 6094)
            , Tuple.Create(Tuple.Create("", 6032), Tuple.Create<System.Object, System.Int32>(prefix
            , 6032), false), Tuple.Create(Tuple.Create("", 6048), Tuple.Create("_field_", 6048), true), Tuple.Create(Tuple.Create("", 6055), Tuple.Create<System.Object, System.Int32>(change.Name.Replace(" ", "")
            
            #line 96 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                , 6055), false), Tuple.Create(Tuple.Create("", 6085), Tuple.Create("_oldValue", 6085), true)
);

WriteLiteral(">");

                
                #line 96 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                                                                Write(change.OldValue);

                
                #line default
                #line hidden
WriteLiteral("</td>\r\n                                                    </tr>\r\n");

                
                #line 98 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                }

                
                #line default
                #line hidden
WriteLiteral("                                            </table>\r\n\r\n                 " +
"                       </td>\r\n                                    </tr>" +
"\r\n");

                
                #line 104 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                }
                            }
                        }

                
                #line default
                #line hidden
WriteLiteral("                        </tbody>\r\n                    </table>\r\n        " +
"        </div>\r\n");

WriteLiteral("                <div>\r\n");

WriteLiteral("                    ");

            
            #line 114 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
               Write(Html.ValidationSummary());

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n");

            
            #line 116 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                         
            }
            else
            {
                            
                WriteLiteral("                <div id=\"");

            
            #line 119 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                     Write(prefix);

            
            #line default
            #line hidden
WriteLiteral("_noVersionsToRestoreMessage\">There are no previous versions to restore to.</div>" +
"\r\n");

            
            #line 120 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("            <div class=\"buttonArea\">\r\n                <button class=\"cms-clo" +
"se cms-button\">Cancel</button>\r\n");

            
            #line 123 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                 if (Model.PublishedDates.Count > 1)
                {
                    if (ContentContextProvider.IsUserContentApprover)
                    {
                        
                WriteLiteral("                        <button type=\"submit\"");

                WriteAttribute("id", Tuple.Create(" id=\"", 7160), Tuple.Create("\"", 7200)
            , Tuple.Create(Tuple.Create("", 7165), Tuple.Create<System.Object, System.Int32>(prefix
            , 7165), false), Tuple.Create(Tuple.Create("", 7181), Tuple.Create("_restoreWithPublish", 7181), true)
);

WriteLiteral(" class=\"cms-button cms-actionButton btn-restore-publish\" data-postUrl=\"");

                
                #line 126 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                                                                       Write(Url.Action("RestoreAndPublish", "ContentItems"));

                
                #line default
                #line hidden
WriteLiteral("\">Restore & Publish</button>\r\n");

                
                #line 127 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                    }
                    
                    WriteLiteral("                    <button type=\"submit\" class=\"cms-button cms-actionBu" +
"tton btn-restore\" data-postUrl=\"");

                
                #line 128 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                                                                                                               Write(Url.Action("Restore", "ContentItems"));

                
                #line default
                #line hidden
WriteLiteral("\">Restore</button>\r\n");

                
                #line 129 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
                }

                
                #line default
                #line hidden
WriteLiteral("            </div>\r\n");

            
            #line 131 "..\..\Areas\ContentAdmin\Views\ContentItems\Restore.cshtml"
        }
    }

    
    #line default
    #line hidden
WriteLiteral("</div>\r\n<script>\r\n    $(\".table-container tbody tr\").click(function() {\r\n      " +
"  $(this).find(\"input[type=radio]\").prop(\"checked\", true);\r\n    });\r\n    $(\"" +
".table-container tbody tr a\").click(function(e) {\r\n        e.stopPropagati" +
"on();\r\n    });\r\n    $(\".btn-showChanges\").click(function (e) {\r\n        e.p" +
"reventDefault();\r\n        var $this = $(this);\r\n        if ($this.text() =" +
"== \"Show Changes\") {\r\n            $this.text(\"Hide Changes\");\r\n        } " +
"else {\r\n            $this.text(\"Show Changes\");\r\n        }\r\n        $this" +
".closest(\"tr\").next().toggle();\r\n        $(window).trigger(\"resize.simplemo" +
"dal\");\r\n    });\r\n</script>");

        }
    }
}
#pragma warning restore 1591
