/*
 * Declares a factory that returns a Prophet 21 API service, optionally for a caller-supplied
 * connection.
 */
namespace Jalnotec.Integration.Connector.Prophet21.Services
{
    using Jalnotec.Data.Entities;

    internal interface IProphet21ApiServiceFactory
    {
        IProphet21ApiService GetProphet21ApiService(IntegrationConnection integrationConnection = null);
    }
}
