namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using JalnoTec.Model.PunchOut;

    /// <summary>
    /// Applies an order request's contents to the session's order.
    /// </summary>
    public interface IPunchOutCustomerOrderProcessor
    {
        void ProcessPunchOutOrder(PunchOutSession punchOutSession, PunchOutOrderRequest punchOutOrderRequest);
    }
}
