/*
 * Read-only contract of a tabbed form element: a tab count, string lists such as labels and
 * instructions, and single strings for a link, HTML attributes and a disabled expression.
 */
using System.Collections.Generic;

namespace Jalnotec.Admin.FormBuilder.Elements
{
    public interface ITabFormElement
    {
        IList<string> GetLabels();

        int GetNumberOfTabs();

        string GetLink();

        string GetHtmlTagAttributes();

        IList<string> GetInstructions();

        string GetDisabledExpression();
    }
}
