/*
 * Renders a wizard built from tab form elements. In edit mode it renders only the "Tabs" zone for
 * the element. Otherwise it renders a form containing a row of numbered finger-tab headers,
 * followed by one body partial per tab. The tab list is built once, and both loops walk that same
 * list, so headers and bodies follow the same order. A tab can add several headers, one per label.
 * A counter that runs across all tabs keeps the header ids and visible numbers unique and
 * consecutive.
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Web.Mvc.Html;
    using Jalnotec.Admin.FormBuilder.Elements;

    /// <summary>
    /// The ASP.Areas_Admin_Views_Data_FormElements_WizardTabsFormElement_cshtml template type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/WizardTabsFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_WizardTabsFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.WizardTabsFormElement> {

        public _Areas_Admin_Views_Data_FormElements_WizardTabsFormElement_cshtml() {
        }

        /// <summary>
        /// Executes the template.
        /// </summary>
        public override void Execute() {
WriteLiteral("\r\n");

            
            #line 2 "WizardTabsFormElement.cshtml"
  
    // Children are kept only if WillDisplay returns true. They are sorted by SortOrder, and any
    // that are not ITabFormElement are dropped. ToList fixes the result, so both loops see the
    // same tabs without calling WillDisplay again.
    var tabs = Model.ChildElements.Where(o => o.WillDisplay()).OrderBy(o => o.SortOrder).OfType<ITabFormElement>().ToList();

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 7 "WizardTabsFormElement.cshtml"
  
    // In edit mode no form or tab headers are written, only the zone for this element.
    if (Model.IsEditMode)
    {

            
            #line default
            #line hidden
WriteLiteral("    <div>\r\n");

WriteLiteral("        ");

            
            #line 10 "WizardTabsFormElement.cshtml"
   Write(Html.Partial("Zone", Jalnotec.Admin.FormBuilder.Models.FormBuilder.ZoneViewModel.Create(Model, "Tabs"))); 

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n");

            
            #line 12 "WizardTabsFormElement.cshtml"
}
else
{
            
            #line default
            #line hidden
WriteLiteral("    <form");

WriteLiteral(" name=\"entityDetailsCtrl.form\"");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" novalidate>\r\n");

            
            #line 14 "WizardTabsFormElement.cshtml"

        // i is declared outside the tab loop and is never reset, so header numbering continues
        // from one tab to the next.
        int i = 0;

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div isa-finger-tabs");

WriteLiteral(" type=\"wizard\"");

WriteLiteral(" class=\"grid-block wizard-container\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block horizontal flex-none finger-tabs__tabs\"");

WriteLiteral(" ng-show=\"!entityDetailsCtrl.hideFingerTabs()\"");

WriteLiteral(">\r\n");

            
            #line 18 "WizardTabsFormElement.cshtml"
                foreach (var tab in tabs)
                {
                    var labels = tab.GetLabels();
                    var instructions = tab.GetInstructions();

                    // Each label of a tab becomes its own header. The instructions are read at the
                    // same index i2, so they need an entry for every label.
                    for (var i2 = 0; i2 < labels.Count; i2++)
                    {
                        // The pre-increment makes the first id fingerTabs_1. For example, a first
                        // tab with two labels and a second tab with one give fingerTabs_1,
                        // fingerTabs_2 and fingerTabs_3.
                        string id = "fingerTabs_" + (++i);

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 1076), Tuple.Create("\"", 1087)
, Tuple.Create(Tuple.Create("", 1081), Tuple.Create<System.Object, System.Int32>(id
, 1081), false)
);

WriteLiteral(" isa-finger-tab");

// The label, with its spaces removed, is joined directly onto "tst_changeTab". For example, "Job
// Settings" becomes the class tst_changeTabJobSettings.
WriteAttribute("class", Tuple.Create(" class=\"", 1103), Tuple.Create("\"", 1180)
, Tuple.Create(Tuple.Create("", 1111), Tuple.Create("finger-tabs__tab", 1111), true)
, Tuple.Create(Tuple.Create(" ", 1127), Tuple.Create("flex-none", 1128), true)
, Tuple.Create(Tuple.Create(" ", 1137), Tuple.Create("tst_changeTab", 1138), true)
, Tuple.Create(Tuple.Create("", 1151), Tuple.Create<System.Object, System.Int32>(labels[i2].Replace(" ", "")
, 1151), false)
);

WriteAttribute("disabled-expr", Tuple.Create(" disabled-expr=\"", 1181), Tuple.Create("\"", 1225)
, Tuple.Create(Tuple.Create("", 1197), Tuple.Create<System.Object, System.Int32>(tab.GetDisabledExpression()
, 1197), false)
);

WriteAttribute("title", Tuple.Create("\r\n                             title=\"", 1226), Tuple.Create("\"", 1274)
, Tuple.Create(Tuple.Create("", 1264), Tuple.Create<System.Object, System.Int32>(labels[i2]
, 1264), false)
);

WriteAttribute("instructions", Tuple.Create(" instructions=\"", 1275), Tuple.Create("\"", 1306)
, Tuple.Create(Tuple.Create("", 1290), Tuple.Create<System.Object, System.Int32>(instructions[i2]
, 1290), false)
);

// The click handler receives the event, the header id and the label, each in single quotes. For
// example: entityDetailsCtrl.changeActiveTab($event, 'fingerTabs_2', 'Job Settings').
WriteAttribute("ng-click", Tuple.Create(" ng-click=\"", 1307), Tuple.Create("\"", 1383)
, Tuple.Create(Tuple.Create("", 1318), Tuple.Create("entityDetailsCtrl.changeActiveTab($event,", 1318), true)
, Tuple.Create(Tuple.Create(" ", 1359), Tuple.Create("\'", 1360), true)
, Tuple.Create(Tuple.Create("", 1361), Tuple.Create<System.Object, System.Int32>(id
, 1361), false)
, Tuple.Create(Tuple.Create("", 1367), Tuple.Create("\',", 1367), true)
, Tuple.Create(Tuple.Create(" ", 1369), Tuple.Create("\'", 1370), true)
, Tuple.Create(Tuple.Create("", 1371), Tuple.Create<System.Object, System.Int32>(labels[i2]
, 1371), false)
, Tuple.Create(Tuple.Create("", 1381), Tuple.Create("\')", 1381), true)
);

WriteLiteral(" ");

            
            #line 36 "WizardTabsFormElement.cshtml"
                                                                                                                                                               // Html.Raw writes the tab's extra attributes
                                                                                                                                                               // unencoded inside the open tag, so the string must
                                                                                                                                                               // already be valid attribute markup.
                                                                                                                                                               Write(Html.Raw(tab.GetHtmlTagAttributes()));

            
            #line default
            #line hidden
WriteLiteral(">");

            
            #line 36 "WizardTabsFormElement.cshtml"
                                                                                                                                                                                                            // The visible text uses the running counter, so the
                                                                                                                                                                                                            // second header overall reads, for example, "2. Job
                                                                                                                                                                                                            // Settings".
                                                                                                                                                                                                            Write((i + ". " + labels[i2]));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n");

            
            #line 37 "WizardTabsFormElement.cshtml"
                    }
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n");

            
            #line 40 "WizardTabsFormElement.cshtml"
                foreach (var tab in tabs)
                {

            
            #line default
            #line hidden
            
            #line 41 "WizardTabsFormElement.cshtml"
               // The body partial's path comes from the tab's runtime type name: a tab of type
               // FooTab renders "FormElements/FooTab". Each tab writes exactly one body, even when
               // it produced several headers.
               Write(Html.Partial("FormElements/" + tab.GetType().Name, tab));

            
            #line default
            #line hidden
            
            #line 41 "WizardTabsFormElement.cshtml"
                                                                          
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n        </div>\r\n    </form>\r\n");

            
            #line 46 "WizardTabsFormElement.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
