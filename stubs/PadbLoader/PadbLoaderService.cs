// Stand-in for the PADB loader web service, which can't be had here: it takes the SOAP load calls
// that the plug-in's proxies send, stores each load in a file and answers with the number of
// result sets it stored. Not the real loader.
namespace PadbLoader
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml;

    public class PadbLoaderService
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private HttpListener mListener = new HttpListener();
        private string mStoreFile;

        /// <summary>
        /// Usage: PadbLoader.exe STORE_FILE [PORT]. Listens on http://*:PORT/ (8080 by default)
        /// until it is stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PadbLoader.exe STORE_FILE [PORT]");
                Environment.Exit(2);
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            new PadbLoaderService(port, args[0]).Start();
            Console.WriteLine("PADB loader listening on port {0}, storing loads in {1}", port, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public PadbLoaderService(int port, string storeFile)
        {
            mStoreFile = storeFile;
            mListener.Prefixes.Add("http://*:" + port + "/");
        }

        public void Start()
        {
            mListener.Start();
            Thread server = new Thread(Serve);
            server.IsBackground = true;
            server.Start();
        }

        public void Stop()
        {
            mListener.Close();
        }

        private void Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = mListener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                byte[] answer;
                try
                {
                    answer = Encoding.UTF8.GetBytes(Load(context.Request));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                }
                catch (Exception e)
                {
                    answer = Encoding.UTF8.GetBytes(e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Decodes one load(padbKeys, resultSets) call, stores it and returns the SOAP answer.
        /// </summary>
        private string Load(HttpListenerRequest request)
        {
            XmlDocument soap = new XmlDocument();
            soap.Load(request.InputStream);
            XmlElement body = (XmlElement)soap.GetElementsByTagName("Body", SoapNamespace)[0];

            // Mono's client writes the arrays after the call and points at them with href="#id".
            Dictionary<string, XmlElement> references = new Dictionary<string, XmlElement>();
            XmlElement call = null;
            foreach (XmlElement element in Elements(body))
            {
                if (element.HasAttribute("id"))
                    references[element.GetAttribute("id")] = element;
                else if (call == null)
                    call = element;
            }
            if (call == null || call.LocalName != "load")
                throw new InvalidDataException("No load call in the request.");

            List<XmlElement> parameters = Elements(call);
            if (parameters.Count != 2)
                throw new InvalidDataException("load takes padbKeys and resultSets.");

            StringBuilder stored = new StringBuilder();
            stored.AppendLine("URL\t" + request.RawUrl);
            stored.AppendLine("KEYS" + Pairs(parameters[0], references));
            List<XmlElement> resultSets = Elements(Resolve(parameters[1], references));
            foreach (XmlElement resultSet in resultSets)
                stored.AppendLine("SET" + Pairs(resultSet, references));

            lock (this)
            {
                File.AppendAllText(mStoreFile, stored.ToString());
            }
            Console.WriteLine("load to {0}: {1} result sets stored", request.RawUrl, resultSets.Count);

            return "<soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"" +
                " xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\"" +
                " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
                " xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"PadbLoader\">" +
                "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
                "<tns:loadResponse><return xsi:type=\"soapenc:Array\" soapenc:arrayType=\"xsd:anyType[1]\">" +
                "<Item xsi:type=\"xsd:int\">" + resultSets.Count + "</Item></return></tns:loadResponse>" +
                "</soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// An array of alternating keys and values as tab-separated key=value pairs.
        /// </summary>
        private static string Pairs(XmlElement array, Dictionary<string, XmlElement> references)
        {
            List<XmlElement> items = Elements(Resolve(array, references));
            if (items.Count % 2 != 0)
                throw new InvalidDataException("A key has no value.");
            StringBuilder pairs = new StringBuilder();
            for (int i = 0; i < items.Count; i += 2)
            {
                pairs.Append('\t').Append(Resolve(items[i], references).InnerText)
                    .Append('=').Append(Resolve(items[i + 1], references).InnerText);
            }
            return pairs.ToString();
        }

        private static XmlElement Resolve(XmlElement element, Dictionary<string, XmlElement> references)
        {
            string reference = element.GetAttribute("href");
            if (reference.Length == 0)
                return element;
            XmlElement target;
            if (!reference.StartsWith("#") || !references.TryGetValue(reference.Substring(1), out target))
                throw new InvalidDataException("Unknown reference " + reference);
            return target;
        }

        private static List<XmlElement> Elements(XmlNode parent)
        {
            List<XmlElement> elements = new List<XmlElement>();
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement)
                    elements.Add((XmlElement)node);
            }
            return elements;
        }
    }
}
