// Stand-in for the online licence service, which can't be reached from here. It listens on the
// address given as its argument (default http://localhost:8517/) and answers every request with a
// refusal: a response_code that does not start with 2, an error and an action. It never registers
// or returns a licence.
using System;
using System.Net;
using System.Text;

namespace LicenceService
{
    public static class LicenceServiceStandIn
    {
        public static void Main(string[] args)
        {
            HttpListener listener = Start(args.Length > 0 ? args[0] : "http://localhost:8517/");
            Console.WriteLine("Licence service stand-in refusing every request on " + string.Join(" ", listener.Prefixes));
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Answer, listener);
            return listener;
        }

        private static void Answer(IAsyncResult asyncResult)
        {
            HttpListener listener = (HttpListener)asyncResult.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(asyncResult);
                listener.BeginGetContext(Answer, listener);
            }
            catch (Exception)
            {
                return; // the listener was stopped
            }

            string request = context.Request.Url.AbsolutePath.Trim('/').Replace("\"", "");
            byte[] body = Encoding.UTF8.GetBytes("{\"response_code\": \"403\", \"request\": \"" + request + "\", "
                + "\"error\": \"The licence service refused the request.\", \"action\": \"Contact support.\"}");
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
