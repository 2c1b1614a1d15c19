// Stand-in for the servers that this client talks to and that can't be had here: the SOAP
// discovery registry and the slideshow service of each presentation computer. The registry does
// its work for real, in memory; the slide show program behind a slideshow service is not rebuilt,
// only its state (running, current slide) is kept. Usage: Stubs.exe DISCOVERYPORT [SLIDESHOWPORT ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace PowerPointCtrl.Stubs
{
    /// <summary>
    /// Each port gets an HttpListener served by its own background thread, which is why Main then
    /// sleeps forever instead of returning. Answer turns the first element inside the SOAP body
    /// into an operation name and a map of its child elements by name, passes them to the handler,
    /// and wraps the handler's "type value" string into the rpc response. Discovery changes and
    /// reads the shared registry under a lock on it, and each Slideshow locks itself, because
    /// requests for different ports arrive on different threads.
    /// </summary>
    public class StandIns
    {
        static readonly String[] fields = { "tagId", "uuId", "name", "type", "protocol", "descriptionUrl", "serviceUrl" };
        readonly List<Dictionary<String, String>> registry = new List<Dictionary<String, String>>();
        public readonly List<Slideshow> Slideshows = new List<Slideshow>();

        static void Main(String[] args)
        {
            int[] ports = Array.ConvertAll(args, Int32.Parse);
            Start(ports);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves the discovery service on the first port and a slideshow service on each further
        /// port, each registered under name slideShowService as a presentation computer would.
        /// </summary>
        public static StandIns Start(params int[] ports)
        {
            StandIns standIns = new StandIns();
            String discoveryUrl = "http://localhost:" + ports[0] + "/axis/services/discoveryService";
            Listen(discoveryUrl, standIns.Discovery);
            for (int i = 1; i < ports.Length; i++)
            {
                Slideshow slideshow = new Slideshow(ports[i]);
                standIns.Slideshows.Add(slideshow);
                String serviceUrl = "http://localhost:" + ports[i] + "/axis/services/slideshowService";
                Listen(serviceUrl, slideshow.Command);
                Dictionary<String, String> entry = new Dictionary<String, String>();
                entry["name"] = "slideShowService";
                entry["serviceUrl"] = serviceUrl;
                standIns.Add(entry);
            }
            return standIns;
        }

        /// <summary>
        /// Answers SOAP 1.1 rpc calls at url: handler gets the operation and its parameters by name,
        /// and gives the return value with its xsd type ("boolean true"), or null for none.
        /// </summary>
        static void Listen(String url, Func<String, Dictionary<String, String>, String> handler)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    try
                    {
                        Answer(context, handler);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(url + ": " + e.Message);
                        context.Response.StatusCode = 500;
                        context.Response.Close();
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        static void Answer(HttpListenerContext context, Func<String, Dictionary<String, String>, String> handler)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement body = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
            XmlElement operation = FirstElement(body);
            Dictionary<String, String> parameters = new Dictionary<String, String>();
            foreach (XmlNode node in operation.ChildNodes)
                if (node is XmlElement)
                    parameters[node.LocalName] = node.InnerText;
            String result = handler(operation.LocalName, parameters);

            MemoryStream reply = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(reply, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
            writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
            writer.WriteStartElement("soap", "Body", null);
            writer.WriteStartElement("ns", operation.LocalName + "Response", operation.NamespaceURI);
            if (result != null)
            {
                String[] typeAndValue = result.Split(new char[] { ' ' }, 2);
                writer.WriteStartElement(operation.LocalName + "Return");
                writer.WriteAttributeString("xsi", "type", null, "xsd:" + typeAndValue[0]);
                writer.WriteString(typeAndValue[1]);
                writer.WriteEndElement();
            }
            writer.WriteEndDocument();
            writer.Close();
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply.GetBuffer(), 0, (int)reply.Length);
            context.Response.Close();
        }

        static XmlElement FirstElement(XmlNode parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement)
                    return (XmlElement)node;
            return null;
        }

        String Discovery(String operation, Dictionary<String, String> parameters)
        {
            lock (registry)
            {
                if (operation == "registerService")
                {
                    // The one- and two-argument forms name the service URL just "url".
                    if (parameters.ContainsKey("url"))
                        parameters["serviceUrl"] = parameters["url"];
                    Add(parameters);
                    return "boolean true";
                }
                if (operation == "getService")
                    return "string " + Find(parameters["searchString"]);
                if (operation == "removeService")
                {
                    int removed = registry.RemoveAll(entry => entry["serviceUrl"] == parameters["removeString"]);
                    return removed > 0 ? "boolean true" : "boolean false";
                }
                throw new ArgumentException("Unknown operation " + operation);
            }
        }

        void Add(Dictionary<String, String> given)
        {
            Dictionary<String, String> entry = new Dictionary<String, String>();
            foreach (String field in fields)
                entry[field] = given.ContainsKey(field) ? given[field] : "";
            registry.Add(entry);
        }

        /// <summary>
        /// Answers "key:value" with the "serviceUrl descriptionUrl" pairs of the matching entries,
        /// "-" standing for an empty field.
        /// </summary>
        String Find(String searchString)
        {
            int colon = searchString.IndexOf(':');
            String key = colon < 0 ? searchString : searchString.Substring(0, colon);
            if (Array.IndexOf(fields, key) < 0)
                return "Error: Unknown service protocol";
            String value = searchString.Substring(colon + 1);
            List<String> pairs = new List<String>();
            foreach (Dictionary<String, String> entry in registry)
                if (entry[key] == value)
                    pairs.Add(Dash(entry["serviceUrl"]) + " " + Dash(entry["descriptionUrl"]));
            return pairs.Count == 0 ? "No matching services" : String.Join(" ", pairs);
        }

        static String Dash(String field)
        {
            return field.Length == 0 ? "-" : field;
        }
    }

    /// <summary>
    /// Plain stand-in for the slide show program of one presentation computer.
    /// </summary>
    public class Slideshow
    {
        readonly int port;
        public bool Running;
        public int Slide;

        public Slideshow(int port)
        {
            this.port = port;
        }

        public String Command(String operation, Dictionary<String, String> parameters)
        {
            lock (this)
            {
                if (operation == "startSlideshow")
                {
                    Running = true;
                    Slide = 1;
                }
                else if (Running && operation == "nextSlide")
                    Slide++;
                else if (Running && operation == "previousSlide" && Slide > 1)
                    Slide--;
                Console.WriteLine(port + ": " + operation + ", slide " + Slide);
                return null;
            }
        }
    }
}
