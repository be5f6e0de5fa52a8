/*
 * Pairs a cost code with its description. The only constructor requires both values, and both
 * properties stay settable afterwards.
 */
namespace Jalnotec.Cart.Services.Dtos
{
    public class CostCodeDto
    {
        public CostCodeDto(string costCode, string description)
        {
            this.CostCode = costCode;
            this.Description = description;
        }

        public string CostCode { get; set; }

        public string Description { get; set; }
    }
}
