namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using JalnoTec.Model;
    using JalnoTec.Model.PunchOut;

    /// <summary>
    /// Finds a product for one line-out within the given order.
    /// </summary>
    public interface IPunchOutProductFinder
    {
        PunchOutProductFinderResult FindProduct(CustomerOrder customerOrder, PunchOutOrderRequestItemOut orderRequestLineOut);
    }
}
