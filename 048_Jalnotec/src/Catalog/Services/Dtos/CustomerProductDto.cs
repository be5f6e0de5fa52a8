/*
 * Holds an item number, a manufacturer number and a customer-facing item number as plain settable
 * strings.
 */
namespace Jalnotec.Catalog.Services.Dtos
{
    public class CustomerProductDto
    {
        public CustomerProductDto()
        {
        }

        /// <summary>
        /// The arguments are stored as given, with no checks, and the second one fills
        /// ItemNumberManufacturer.
        /// </summary>
        public CustomerProductDto(string itemNumber, string manufacturerNumber, string myItemNumber)
        {
            this.ItemNumber = itemNumber;
            this.ItemNumberManufacturer = manufacturerNumber;
            this.MyItemNumber = myItemNumber;
        }

        public string ItemNumber { get; set; }

        public string ItemNumberManufacturer { get; set; }

        public string MyItemNumber { get; set; }

    }
}
