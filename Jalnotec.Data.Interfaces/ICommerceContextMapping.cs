namespace Jalnotec.Data.Interfaces
{
    /// <summary>
    /// Marks an entity mapping that the commerce context adds to its model.
    /// </summary>
    public interface ICommerceContextMapping
    {
    }
}
