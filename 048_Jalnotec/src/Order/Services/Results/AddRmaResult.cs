/*
 * What the AddRma handler returns; EmailModel is an ExpandoObject, so its members are added at run
 * time instead of being declared here.
 */
using System.Dynamic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Results
{
    public class AddRmaResult : ResultBase
    {
        public string OrderNumber { get; set; }

        public OrderHistory OrderHistory { get; set; }

        public ExpandoObject EmailModel { get; set; }

        public EmailList EmailList { get; set; }
    }
}
