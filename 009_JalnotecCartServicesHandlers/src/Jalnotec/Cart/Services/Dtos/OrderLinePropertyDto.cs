
/*
 * Carries an order line property's name, value and hidden flag, built either from the three values
 * or by copying them from an OrderLineProperty.
 */
namespace Jalnotec.Cart.Services.Dtos
{
    public class OrderLinePropertyDto
    {
        public OrderLinePropertyDto(string name, string value, bool hidden)
        {
            Name = name;
            Value = value;
            Hidden = hidden;
        }

        public OrderLinePropertyDto(OrderLineProperty orderLineProperty) : this(orderLineProperty.Name, orderLineProperty.Value, orderLineProperty.Hidden)
        {
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public bool Hidden { get; set; }
    }
}
