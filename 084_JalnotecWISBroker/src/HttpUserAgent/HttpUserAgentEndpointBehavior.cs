/*
 * Implements a WCF endpoint behavior that only acts on client endpoints, where it adds an
 * HttpUserAgentMessageInspector built from the user-agent string given to the constructor; its
 * other hooks do nothing.
 */
namespace Jalnotec.WIS.Broker.HttpUserAgent
{
  using System.ServiceModel.Channels;
  using System.ServiceModel.Description;
  using System.ServiceModel.Dispatcher;

  public class HttpUserAgentEndpointBehavior : IEndpointBehavior
  {
    private readonly string _userAgent;

    public HttpUserAgentEndpointBehavior(string userAgent)
    {
      this._userAgent = userAgent;
    }

    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    /// <summary>
    /// WCF calls this when the behavior is applied to a client endpoint, and each call adds a new
    /// inspector, so applying the behavior twice adds two inspectors.
    /// </summary>
    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
      var oObject = new HttpUserAgentMessageInspector(this._userAgent);
      clientRuntime.MessageInspectors.Add(oObject);
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }
  }
}
