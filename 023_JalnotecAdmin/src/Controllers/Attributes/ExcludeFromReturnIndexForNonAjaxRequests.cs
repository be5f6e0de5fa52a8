using System;

namespace Jalnotec.Admin.Controllers.Attributes
{
    /// <summary>
    /// Adding the attribute to an action marks that action as exempt from the ReturnIndexForNonAjaxRequests filter.
    /// </summary>
    public class ExcludeFromReturnIndexForNonAjaxRequests : Attribute
    {
    }
}
