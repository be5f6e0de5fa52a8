/*
 * Supplies the fixed option list for a setting that picks who receives order confirmation emails,
 * built from four OrderConfirmationEmails members.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Data.Entities.Dtos;

    public class PossibleSendOrderConfirmationToValues : Attribute, IPossibleValuesAttribute
    {
        /// <summary>
        /// Builds a new list on each call in a fixed order: UserEmail, BillToEmail, ShipToEmail,
        /// PrimarySalesRep. Value is the member name from ToString, so a stored choice reads e.g.
        /// "BillToEmail", and the label is the member's Description attribute text.
        /// </summary>
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            return new List<SystemSettingPossibleValueDto>
                       {
                           new()
                               {
                                   // The null-conditional operator leaves Name null instead of
                                   // throwing when the attribute lookup returns null; Value is
                                   // still set.
                                   Name = OrderConfirmationEmails.UserEmail.GetAttribute<System.ComponentModel.DescriptionAttribute>()?.Description,
                                   Value = OrderConfirmationEmails.UserEmail.ToString()
                               },
                           new()
                               {
                                   Name = OrderConfirmationEmails.BillToEmail.GetAttribute<System.ComponentModel.DescriptionAttribute>()?.Description,
                                   Value = OrderConfirmationEmails.BillToEmail.ToString()
                               },
                           new()
                               {
                                   Name = OrderConfirmationEmails.ShipToEmail.GetAttribute<System.ComponentModel.DescriptionAttribute>()?.Description,
                                   Value = OrderConfirmationEmails.ShipToEmail.ToString()
                               },
                           new()
                               {
                                   Name = OrderConfirmationEmails.PrimarySalesRep.GetAttribute<System.ComponentModel.DescriptionAttribute>()?.Description,
                                   Value = OrderConfirmationEmails.PrimarySalesRep.ToString()
                               }
                       };
        }
    }
}
