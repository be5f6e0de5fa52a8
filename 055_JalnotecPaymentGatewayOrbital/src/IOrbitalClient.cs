/*
 * Declares a client that sends a 3-D Secure model or a ready HTTP request to a URL and returns the
 * response.
 */
using System.Net.Http;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PaymentGateway.Orbital.Models;

namespace Jalnotec.PaymentGateway.Orbital
{
    public interface IOrbitalClient : IDependency
    {
        HttpResponseMessage DoRequest(string url, Request3DSecure request3DSecure);

        HttpResponseMessage DoRequest(string url, HttpRequestMessage request);
    }
}
