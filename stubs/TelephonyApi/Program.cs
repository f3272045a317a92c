// Stand-in for the hosted telephony API that places calls through a PBX, which can't be had here. It serves
// the two endpoints that ApiRepository and ApiWinRepository call, on 127.0.0.1 at the port given on its
// command line, for the customers in customers.xml; placing a call prints it on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace TelephonyApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var customers = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "customers.xml")).Root.Elements("customer").ToList();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/api/");
            listener.Start();
            Console.WriteLine($"Telephony API stand-in listening on http://127.0.0.1:{args[0]}/");
            while (true)
            {
                var context = listener.GetContext();
                var reply = Answer(customers, context.Request);
                var bytes = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static XElement Answer(List<XElement> customers, HttpListenerRequest request)
        {
            var query = request.QueryString;
            if (request.Url.AbsolutePath != "/api/ouctdpl.php" && request.Url.AbsolutePath != "/api/cltodlapp.php")
                return Refused(6, "unknown endpoint");

            var customer = customers.FirstOrDefault(c => (string) c.Attribute("apiID") == query["apiID"]);
            if (customer == null) return Refused(1, "unknown api id");
            if ((string) customer.Attribute("knummer") != query["knummer"] || Hex(SHA256.Create(), Hex(MD5.Create(), (string) customer.Attribute("password"))) != query["pwd"])
                return Refused(2, "wrong customer number or password");

            var token = $"apiID{query["apiID"]}knummer{query["knummer"]}pwd{query["pwd"]}sipacc{query["sipacc"]}telnr{query["telnr"]}fxmlts{query["ts"]}";
            if (Hex(new HMACSHA256(Encoding.UTF8.GetBytes((string) customer.Attribute("pluginKey"))), token) != query["pass"])
                return Refused(3, "bad signature");

            if (query["sipacc"] == "0" && query["telnr"] == "0")
                return new XElement("rootTag", customer.Elements("sip").Select(sip =>
                    new XElement("account", new XElement("SIPusername", (string) sip.Attribute("SIPusername")), new XElement("logname", (string) sip.Attribute("logname")))));

            if (customer.Elements("sip").All(sip => (string) sip.Attribute("SIPusername") != query["sipacc"]))
                return Refused(4, "SIP account not the customer's");
            var number = query["telnr"] ?? "";
            if (number == "" || !number.All(char.IsDigit)) return Refused(5, "no number");

            Console.WriteLine($"Calling {number} from SIP account {query["sipacc"]}");
            return new XElement("rootTag", Status("head", 1, 0, ""), Status("body", 1, 0, $"Call to {number} started"));
        }

        private static XElement Refused(int errorNumber, string errorMessage)
        {
            Console.WriteLine($"Refused: {errorMessage}");
            return new XElement("rootTag", Status("head", 0, errorNumber, errorMessage), Status("body", 0, errorNumber, errorMessage));
        }

        private static XElement Status(string name, int status, int errorNumber, string errorMessage)
        {
            return new XElement(name, new XElement("status", status), new XElement("error_number", errorNumber), new XElement("error_message", errorMessage));
        }

        private static string Hex(HashAlgorithm algorithm, string text)
        {
            using (algorithm)
                return string.Concat(algorithm.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }
}
