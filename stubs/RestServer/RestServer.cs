// Stand-in for the central parking server that BRARAVAN.TALDETRO.Api.Service posts
// to, which can't be had here. It is not that server: it answers the five pages with plain
// replies built from each request, so that the library's calls run end to end.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class RestServer
    {
        /// <summary>
        /// Usage: RestServer [prefix], the prefix defaulting to http://127.0.0.1:8080/.
        /// </summary>
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            Start(prefix);
            Console.WriteLine("RestServer stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on the prefix and answers requests on a background thread until the
        /// returned listener is stopped.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread worker = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            });
            worker.IsBackground = true;
            worker.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string page = request.Url.Segments[request.Url.Segments.Length - 1];
            int status = 200;
            JObject reply = null;

            try
            {
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                reply = request.HttpMethod == "POST" ? Reply(page, JObject.Parse(body)) : null;
                if (reply == null)
                    status = 404;
            }
            catch (Exception)
            {
                status = 400;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(reply == null ? "" : reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.HttpMethod + " " + request.Url.AbsolutePath + " " + status);
        }

        /// <summary>
        /// The reply to one of the five pages, or null for any other page.
        /// </summary>
        private static JObject Reply(string page, JObject request)
        {
            JObject transit = request["transitdata"] as JObject ?? new JObject();
            JObject reply = new JObject();
            reply["header"] = request["header"];
            reply["result"] = new JObject { ["success"] = true };

            switch (page)
            {
                case "ValidateCode":
                    reply["validatedata"] = new JObject { ["canpass"] = true, ["code"] = transit["code"] };
                    break;
                case "PrintTicket":
                    reply["printdata"] = new JObject { ["canprint"] = true, ["code"] = transit["code"], ["plate"] = transit["plate"], ["date"] = DateTime.Now };
                    break;
                case "PaymentStart":
                    // The stand-in's flat tariff: 100 for each vehicle class.
                    reply["paystartdata"] = new JObject { ["canpay"] = true, ["topay"] = 100 * ((long?)transit["vehicleclass"] ?? 0) };
                    break;
                case "PaymentEnd":
                case "Reverse":
                    break;
                default:
                    return null;
            }
            return reply;
        }
    }
}
