// A plain stand-in for the payment gateways' billing services, which are not rebuilt: a small
// HTTP service on 127.0.0.1 that the gateways' address settings point to. It declines every
// payment until a test's own call (SetApproving, or POST /standin/approving with "true") sets it
// to approve; it then approves, except for the decline card number DeclineCard. It keeps the
// transactions and stored cards it answered, so a capture, void or credit of an unknown
// transaction, or of more than was authorized, is refused.
namespace PaymentGatewayStandIn
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;

    public partial class GatewayStandIn
    {
        public const string DeclineCard = "4000000000000002";

        private readonly HttpListener listener = new HttpListener();

        private int nextId = 10000;

        public bool Approving { get; private set; }

        /// <summary>Transactions answered: id to the amount still open.</summary>
        public ConcurrentDictionary<string, decimal> Transactions { get; } = new ConcurrentDictionary<string, decimal>();

        /// <summary>Stored cards (payment profiles): id to the stored request body.</summary>
        public ConcurrentDictionary<string, string> Profiles { get; } = new ConcurrentDictionary<string, string>();

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : "9091";
            var standIn = new GatewayStandIn();
            standIn.Start("http://127.0.0.1:" + port + "/");
            Console.WriteLine("Payment gateway stand-in on http://127.0.0.1:" + port + "/ (declining until POST /standin/approving true)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void SetApproving(bool approving) => this.Approving = approving;

        public void Start(string prefix)
        {
            this.listener.Prefixes.Add(prefix);
            this.listener.Start();
            new Thread(this.Listen) { IsBackground = true }.Start();
        }

        public void Stop() => this.listener.Close();

        private void Listen()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var path = context.Request.Url.AbsolutePath;
            var segments = path.Trim('/').Split('/');
            var reply = new Reply(404, "text/plain", "No such path: " + path);
            try
            {
                switch (segments[0].ToLowerInvariant())
                {
                    case "standin":
                        this.Approving = body.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                        reply = new Reply(200, "text/plain", this.Approving ? "approving" : "declining");
                        break;
                    case "bambora":
                        reply = this.Bambora(context.Request.HttpMethod, segments.Skip(1).ToArray(), body);
                        break;
                    case "evo":
                        reply = this.Evo(context.Request.HttpMethod, segments.Skip(1).ToArray(), body);
                        break;
                    case "payflowpro":
                        reply = this.PayflowPro(body);
                        break;
                    case "square":
                        reply = this.Square(context.Request.HttpMethod, segments.Skip(1).ToArray(), body);
                        break;
                    case "paystand":
                        reply = this.Paystand(segments.Skip(1).ToArray(), body);
                        break;
                    case "paymetric":
                        reply = this.Paymetric(body);
                        break;
                    case "authorizedotnet":
                        reply = this.AuthorizeDotNet(body);
                        break;
                    case "cybersource":
                        reply = this.CyberSource(body);
                        break;
                    case "vantiv":
                        reply = this.Vantiv(body);
                        break;
                    case "vantivexpress":
                        reply = this.VantivExpress(body);
                        break;
                    case "adyen":
                        reply = this.Adyen(segments.Skip(1).ToArray(), body, context.Request.Headers["x-API-key"]);
                        break;
                    case "spreedly":
                        reply = this.Spreedly(segments.Skip(1).ToArray(), body, context.Request.Headers["Authorization"]);
                        break;
                    case "ebizcharge":
                        reply = this.EBizCharge(body);
                        break;
                    case "cenpos":
                        reply = this.Cenpos(body);
                        break;
                    case "orbital":
                        reply = this.Orbital(body);
                        break;
                    case "paywareconnect":
                        reply = this.PaywareConnect(body);
                        break;
                    case "oauth":
                    case "v1":
                        reply = this.PayTrace(segments, body);
                        break;
                }
            }
            catch (Exception exception)
            {
                reply = new Reply(400, "text/plain", exception.Message);
            }

            var bytes = Encoding.UTF8.GetBytes(reply.Body);
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Whether a payment on this card number is approved now.</summary>
        private bool Approves(string cardNumber) => this.Approving && cardNumber != DeclineCard;

        private string NewId() => Interlocked.Increment(ref this.nextId).ToString();

        /// <summary>
        /// Takes up to the amount from an open transaction; false when the transaction is unknown
        /// or holds less.
        /// </summary>
        private bool TakeFrom(string id, decimal amount, bool closes)
        {
            if (!this.Transactions.TryGetValue(id, out var open) || amount > open)
            {
                return false;
            }

            this.Transactions[id] = closes ? 0 : open - amount;
            return true;
        }

        private class Reply
        {
            public Reply(int status, string contentType, string body)
            {
                this.Status = status;
                this.ContentType = contentType;
                this.Body = body;
            }

            public int Status { get; }

            public string ContentType { get; }

            public string Body { get; }
        }
    }
}
