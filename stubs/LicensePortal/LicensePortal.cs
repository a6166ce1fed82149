// Stand-in for the vendor's licence registration portal (the SOAP EntitlementService that
// DLMSAdapter.CloudConnection calls). The vendor's portal and keys cannot be had, so this one
// answers every ESMethod_ReturnString call with "0": logons, activations and deactivations are refused.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicensePortal
{
    public class Portal
    {
        private const string Answer =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<ESMethod_ReturnStringResponse xmlns=\"http://es.example/\"><ESMethod_ReturnStringResult>0</ESMethod_ReturnStringResult>" +
            "</ESMethod_ReturnStringResponse></soap:Body></soap:Envelope>";

        private readonly HttpListener listener = new HttpListener();

        /// <param name="prefix">Where to listen, as http://127.0.0.1:8734/.</param>
        public Portal(string prefix)
        {
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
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
                byte[] body = Encoding.UTF8.GetBytes(Answer);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Runs until Enter is pressed; with no console input, until the process is ended.
        /// </summary>
        public static void Main(string[] args)
        {
            var portal = new Portal(args.Length > 0 ? args[0] : "http://127.0.0.1:8734/");
            portal.Start();
            Console.WriteLine("Licence portal stand-in refusing every request. Press Enter to stop.");
            if (Console.In.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            portal.Stop();
        }
    }
}
