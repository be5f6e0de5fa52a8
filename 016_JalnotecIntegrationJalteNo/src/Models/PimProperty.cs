/*
 * A PIM property that carries only its name.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimProperty
    {
        public string Name { get; set; }
    }
}
