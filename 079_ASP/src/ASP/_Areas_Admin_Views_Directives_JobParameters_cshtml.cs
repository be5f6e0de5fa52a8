#pragma warning disable 1591
namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/JobParameters.cshtml")]
    public class _Areas_Admin_Views_Directives_JobParameters_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

public _Areas_Admin_Views_Directives_JobParameters_cshtml()
{
}
public override void Execute()
{

WriteLiteral("<div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" style=\"margin-bottom: 20px\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-6 grid-block\"");

WriteLiteral(">\r\n            <label><b>");

            
            #line 51 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                 Write(TS.Invoke("Job Parameters"));

            
            #line default
            #line hidden
WriteLiteral("</b></label>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(" style=\"border-color: lightgray; border-style: solid; border-collapse: collapse; b" +
"order-width: 0 0 1px 0;\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <" +
"th>");

            
            #line 57 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                      Write(TS.Invoke("Prompt"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 58 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                      Write(TS.Invoke("Value"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    </tr>\r\n                </thead>\r\n                <tbod" +
"y>\r\n                    <tr");

WriteLiteral(" ng-repeat=\"jobDefinitionParameter in vm.jobDefinitionParameters\"");

WriteLiteral(@">
                        <td>{{jobDefinitionParameter.Prompt}}</td>
                        <td>{{jobDefinitionParameter.Value}}</td>
                    </tr>
                </tbody>
            </table>
        </div>
    </div>
    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" style=\"margin-bottom: 20px\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-6 grid-block\"");

WriteLiteral(">\r\n            <label><b>");

            
            #line 71 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                 Write(TS.Invoke("Step Parameters"));

            
            #line default
            #line hidden
WriteLiteral("</b></label>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(" style=\"border-color: lightgray; border-style: solid; border-collapse: collapse; b" +
"order-width: 0 0 1px 0;\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <" +
"th>");

            
            #line 77 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                      Write(TS.Invoke("Step Name"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 78 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                      Write(TS.Invoke("Prompt"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 79 "..\..\Areas\Admin\Views\Directives\JobParameters.cshtml"
                      Write(TS.Invoke("Value"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    </tr>\r\n                </thead>\r\n                <tbod" +
"y>\r\n                    <tr");

WriteLiteral(" ng-repeat=\"jobDefinitionStepParameter in vm.jobDefinitionStepParameters\"");

WriteLiteral(@">
                        <td>{{jobDefinitionStepParameter.JobDefinitionStepName}}</td>
                        <td>{{jobDefinitionStepParameter.Prompt}}</td>
                        <td>{{jobDefinitionStepParameter.Value}}</td>
                    </tr>
                </tbody>
            </table>
        </div>
    </div>
</div>");

        }
    }
}
#pragma warning restore 1591
