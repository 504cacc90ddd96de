// Stand-in for the outside SMS gateway, which can't be had here. It answers the SOAP 1.1 calls the
// program makes (Send.asmx SendSMS and SendMobileOrFixlineSMS, Information.asmx
// QueryAccountBalance) for one account given at its start, on 127.0.0.1 only. Each SMS it accepts
// is written as one line to its outbox file and its output instead of being sent to a phone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace GatewayStub
{
    public class Gateway
    {
        private static readonly XNamespace Ns = "http://www.smscreator.de/gateway";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const decimal PricePerSms = 0.09m;

        private readonly string user;
        private readonly string password;
        private readonly string outbox;
        private readonly HttpListener listener = new HttpListener();
        private decimal balance;
        private int lastJobId;

        public Gateway(string user, string password, decimal balance, string outbox)
        {
            this.user = user;
            this.password = password;
            this.balance = balance;
            this.outbox = outbox;
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return; // stopped
            }
            listener.BeginGetContext(OnRequest, null);

            XElement answer;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Descendants(Soap + "Body").Elements().First();
                string operation = call.Name.LocalName;
                lock (listener)
                {
                    answer = new XElement(Ns + (operation + "Response"), new XElement(Ns + (operation + "Result"), Answer(call)));
                }
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                answer = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
            }
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer));
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string Arg(XElement call, string name)
        {
            return (string)call.Element(Ns + name) ?? "";
        }

        private object Answer(XElement call)
        {
            bool loggedIn = Arg(call, "User") == user && Arg(call, "Password") == password;
            switch (call.Name.LocalName)
            {
                case "QueryAccountBalance":
                    if (!loggedIn)
                        return new XElement(Ns + "StatusCode", "InvalidUser");
                    return new object[] { new XElement(Ns + "StatusCode", "Ok"), new XElement(Ns + "Value", XmlConvert.ToString(balance)) };
                case "SendSMS":
                    return Job(loggedIn, call, call.Element(Ns + "Recipient").Elements().Select(e => e.Value), Arg(call, "SmsTyp"),
                        XmlConvert.ToDateTime(Arg(call, "SendDate"), XmlDateTimeSerializationMode.Unspecified));
                case "SendMobileOrFixlineSMS":
                    // One job and one answer per recipient.
                    DateTime sendDate = DateTime.ParseExact(Arg(call, "SendDate"), "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    List<string> recipients = Arg(call, "Recipient").Split('\n').Where(r => r.Length > 0).ToList();
                    if (recipients.Count == 0)
                        recipients.Add("");
                    return recipients.Select(r => new XElement(Ns + "SOAPResponseOfCreateJobInfo",
                        Job(loggedIn, call, new[] { r }, "PSTNFixedLine", sendDate))).ToList();
                default:
                    throw new NotSupportedException("Unknown operation " + call.Name.LocalName);
            }
        }

        /// <summary>
        /// A recipient is the number, then ";NAME=value" for each #NAME# mark to fill in the text.
        /// </summary>
        private object Job(bool loggedIn, XElement call, IEnumerable<string> recipients, string type, DateTime sendDate)
        {
            if (!loggedIn)
                return new XElement(Ns + "StatusCode", "InvalidUser");

            string text = Arg(call, "SMSText");
            List<string[]> parts = recipients.Select(r => r.Split(';')).Where(p => p[0].Length > 0).ToList();
            string status = "Ok";
            int jobId = 0;
            if (text.Length == 0)
                status = "NoTextFound";
            else if (parts.Count == 0)
                status = "NoRecipientFound";
            else
            {
                jobId = ++lastJobId;
                foreach (string[] recipient in parts)
                {
                    string filled = text;
                    foreach (string[] mark in recipient.Skip(1).Select(p => p.Split(new[] { '=' }, 2)).Where(m => m.Length == 2))
                        filled = filled.Replace("#" + mark[0] + "#", mark[1]);

                    balance -= PricePerSms;
                    string line = string.Join("\t", jobId, type, Arg(call, "Sender"), recipient[0],
                        sendDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), filled.Replace("\r", "").Replace("\n", "\\n"));
                    File.AppendAllText(outbox, line + Environment.NewLine);
                    Console.WriteLine(line);
                }
            }
            return new object[] { new XElement(Ns + "StatusCode", "Ok"),
                new XElement(Ns + "Value", new XElement(Ns + "Status", status), new XElement(Ns + "JobId", jobId)) };
        }

        /// <summary>
        /// GatewayStub.exe PORT USER PASSWORD BALANCE OUTBOX
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.Error.WriteLine("usage: GatewayStub.exe PORT USER PASSWORD BALANCE OUTBOX");
                Environment.Exit(2);
            }
            Gateway gateway = new Gateway(args[1], args[2], decimal.Parse(args[3], CultureInfo.InvariantCulture), args[4]);
            gateway.Start(int.Parse(args[0]));
            Console.WriteLine("Gateway stand-in on http://127.0.0.1:" + args[0] + "/, outbox " + args[4]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
