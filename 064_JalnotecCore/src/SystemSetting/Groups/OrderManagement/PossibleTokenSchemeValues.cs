/*
 * Supplies the token format choices for the TokenEx token scheme settings, with a shorter list for
 * eCheck.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Data.Entities.Dtos;

    public class PossibleTokenSchemeValues : Attribute, IPossibleValuesAttribute
    {
        /// <summary>
        /// Set on the attribute usage, as PaymentSettings.ECheckTokenScheme does with IsECheck =
        /// true; the default false selects the card list.
        /// </summary>
        public bool IsECheck { get; set; }

        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // eCheck gets three schemes and cards get ten. ANTOKEN and ANTOKENfour appear in both,
            // and the PaymentSettings defaults TOKENfour and ANTOKEN each sit in their own list.
            string[] possibleTokenSchemeValues = this.IsECheck ? 
                new[] 
                {
                    "ANTOKENfour",
                    "ANTOKENAUTO",
                    "ANTOKEN"
                }
                : new[]
                {
                    "sixTOKENfour",
                    "fourTOKENfour",
                    "TOKENfour",
                     "GUID",
                     "nGUID",
                     "nTOKEN",
                    "sixANTOKENfour",
                    "fourANTOKENfour",
                    "ANTOKENfour",
                    "ANTOKEN"
                };

            // Label and value are the same scheme text.
            return possibleTokenSchemeValues
                .Select(o => new SystemSettingPossibleValueDto
                                                   {
                                                       Name = o,
                                                       Value = o
                                                   }).ToList();
        }
    }
}
