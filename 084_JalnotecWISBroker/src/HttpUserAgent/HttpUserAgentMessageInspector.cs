/*
 * Stamps a fixed User-Agent, given at construction, on every outgoing WCF client request, adding
 * an HTTP request property when the message has none. Returning null hands AfterReceiveReply no
 * correlation state, and that method does nothing with the reply.
 */
namespace Jalnotec.WIS.Broker.HttpUserAgent
{
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using System.ServiceModel.Dispatcher;

  /// <summary>
  /// Sets the User-Agent header of each request the client sends.
  /// </summary>
  public class HttpUserAgentMessageInspector : IClientMessageInspector
  {
    private readonly string _userAgent;

    public HttpUserAgentMessageInspector(string userAgent)
    {
      this._userAgent = userAgent;
    }

    public object BeforeSendRequest(ref Message request, IClientChannel channel)
    {
      // An existing property is reused, so headers already on it are kept and only User-Agent is
      // overwritten.
      if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var property))
      {
        property = new HttpRequestMessageProperty();
        request.Properties.Add(HttpRequestMessageProperty.Name, property);
      }

      ((HttpRequestMessageProperty)property).Headers["User-Agent"] = this._userAgent;
      return null;
    }

    public void AfterReceiveReply(ref Message reply, object correlationState)
    {
    }
  }
}
