/*
 * Copies a website's bill-to and ship-to address field entities onto another website. The
 * constructor asks the factory for one copy service per field type. CopyAddressFieldsToWebsite
 * runs each source field through the matching service, points the copy at the target website, and
 * appends it to the target's collection. Fields the target already has are left in place.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Services.CopyServices;
using ICopyServiceFactory = Jalnotec.Core.Services.ICopyServiceFactory;

namespace Jalnotec.Admin.Services
{
    public class AddressFieldCopyService : IAddressFieldCopyService
    {
        protected readonly ICopyService<BillToAddressField> BillToAddressFieldCopyService;
        protected readonly ICopyService<ShipToAddressField> ShipToAddressFieldCopyService;

        public AddressFieldCopyService(
            ICopyServiceFactory copyServiceFactory )
        {
            BillToAddressFieldCopyService = copyServiceFactory.GetCopyService<BillToAddressField>();
            ShipToAddressFieldCopyService = copyServiceFactory.GetCopyService<ShipToAddressField>();
        }

        public void CopyAddressFieldsToWebsite(Website fromWebsite, Website toWebsite)
        {
            foreach (var billToAddressField in fromWebsite.BillToAddressFields)
            {
                var billToAddressFieldCopy = BillToAddressFieldCopyService.Copy(billToAddressField);
                // Reassigning WebsiteId ties the copy to the target website, whatever value Copy
                // carried over from the source.
                billToAddressFieldCopy.WebsiteId = toWebsite.Id;
                toWebsite.BillToAddressFields.Add(billToAddressFieldCopy);
            }

            foreach (var shipToAddressField in fromWebsite.ShipToAddressFields)
            {
                var shipToAddressFieldCopy = ShipToAddressFieldCopyService.Copy(shipToAddressField);
                shipToAddressFieldCopy.WebsiteId = toWebsite.Id;
                toWebsite.ShipToAddressFields.Add(shipToAddressFieldCopy);
            }
        }
    }
}
