namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    // The parts of a payment and of a source that the answers carry and no caller reads: written
    // from the properties that name them (Payment, Source), with no members of their own.
    public class Bank
    {
    }

    public class Card
    {
    }

    public class Payer
    {
    }

    public class Hold
    {
    }

    public class CustomValue
    {
    }

    public class Address
    {
    }
}
