namespace Jalnotec.Tests.Cart
{
    using Jalnotec.Cart.Services.Handlers.UpdateCartHandler;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// A checkout on account (no card): the update-cart step after the payment steps, as the container
    /// registers it, submits a cart held for payment validation; a cart that never went through payment
    /// validation stays as it is.
    /// </summary>
    public class SubmitOnAccountTests
    {
        [Theory]
        [InlineData("PendingPaymentValidation", "Submitted")]
        [InlineData("Cart", "Cart")]
        public void ASubmitWithNothingForACardToPay_SubmitsACartHeldForPaymentValidation(string status, string expected)
        {
            // The container's instance is shared: once a test runs the whole chain, its next step is the
            // rest of the chain (which needs a unit of work), so this runs the step on its own.
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandler<UpdateCartParameter, UpdateCartResult>>("ChangeStatusToSubmittedAfterPayment"));
            var step = new ChangeStatusToSubmittedAfterPayment();
            var cart = new CustomerOrder { Status = status, TermsCode = "Open Credit" };

            var result = step.Execute(null, new UpdateCartParameter { Status = "Submitted" }, new UpdateCartResult { GetCartResult = new GetCartResult { Cart = cart } });

            Assert.Equal(expected, result.GetCartResult.Cart.Status);
        }
    }
}
