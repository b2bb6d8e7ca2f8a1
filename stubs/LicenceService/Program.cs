// Stand-in for the licence server behind the program's registration web service
// (ChequePrinting.WbSrvcVeldaRa.ServiceRegistration, a SOAP 1.1 document/literal proxy).
// It answers every operation of that proxy on 127.0.0.1 with a refusal: false or 0 results,
// a refusal message in each string out-value and no cheque design. It registers, unlocks and
// stores nothing.
// Usage: mono LicenceService.exe [port]   (default: the port of the program's service URL
// setting; stops on Ctrl+C or when killed)

#region "Imports"

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using ChequePrinting.WbSrvcVeldaRa;

#endregion

namespace LicenceService
{
    public static class Program
    {
        public const string RefusalMessage = "Registration refused: this is a stand-in licence service.";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        #region Operations

        /// <summary>
        /// One web method of the proxy: the wrapper element of its answer and the out-values in
        /// the order the proxy reads them (the result first).
        /// </summary>
        private class Operation
        {
            public string ResponseElement, Namespace;
            public List<KeyValuePair<string, Type>> Values = new List<KeyValuePair<string, Type>>();
        }

        private static readonly Dictionary<string, Operation> byAction = new Dictionary<string, Operation>();
        private static readonly Dictionary<string, Operation> byRequestElement = new Dictionary<string, Operation>();

        /// <summary>
        /// The operations are read from the proxy's own attributes, named as wsdl.exe names them:
        /// the message name (or the method name) for the request, with "Response" and "Result"
        /// appended unless the attributes say otherwise.
        /// </summary>
        static Program()
        {
            foreach (MethodInfo method in typeof(ServiceRegistration).GetMethods())
            {
                SoapDocumentMethodAttribute soap = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute));
                if (soap == null)
                    continue;

                WebMethodAttribute web = (WebMethodAttribute)Attribute.GetCustomAttribute(method, typeof(WebMethodAttribute));
                string name = (web != null && web.MessageName != "") ? web.MessageName : method.Name;

                Operation operation = new Operation();
                operation.ResponseElement = soap.ResponseElementName != "" ? soap.ResponseElementName : name + "Response";
                operation.Namespace = soap.ResponseNamespace;

                if (method.ReturnType != typeof(void))
                {
                    object[] result = method.ReturnTypeCustomAttributes.GetCustomAttributes(typeof(XmlElementAttribute), false);
                    string resultName = result.Length > 0 ? ((XmlElementAttribute)result[0]).ElementName : name + "Result";
                    operation.Values.Add(new KeyValuePair<string, Type>(resultName, method.ReturnType));
                }
                foreach (ParameterInfo parameter in method.GetParameters())
                {
                    if (parameter.IsOut)
                        operation.Values.Add(new KeyValuePair<string, Type>(parameter.Name, parameter.ParameterType.GetElementType()));
                }

                string requestElement = soap.RequestElementName != "" ? soap.RequestElementName : name;
                byAction[soap.Action] = operation;
                byRequestElement[soap.RequestNamespace + requestElement] = operation;
            }
        }

        /// <summary>
        /// The refusal for one value: false for a flag, 0 for a number, the refusal message for a
        /// text and nothing (null) for the cheque design.
        /// </summary>
        private static string RefusedValue(Type type)
        {
            if (type == typeof(bool))
                return "false";
            if (type == typeof(string))
                return RefusalMessage;
            if (type.IsPrimitive)
                return "0";
            return null;
        }

        #endregion

        #region Listener

        /// <summary>
        /// Starts answering on 127.0.0.1:port in the background; Stop() on the listener ends it.
        /// </summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();

            Thread thread = new Thread(() => Serve(listener));
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Serve(HttpListener listener)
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
                    return;     // The listener was stopped.
                }

                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    // The caller went away; the next request is served as usual.
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>
        /// Finds the operation by its SOAP action, or else by the request's body element, and
        /// answers with the refusal; anything else gets a SOAP fault.
        /// </summary>
        private static void Answer(HttpListenerContext context)
        {
            Operation operation = null;
            string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            if (!byAction.TryGetValue(action, out operation))
            {
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlNode body = request.DocumentElement.SelectSingleNode("*[local-name()='Body' and namespace-uri()='" + SoapNamespace + "']/*");
                    if (body != null)
                        byRequestElement.TryGetValue(body.NamespaceURI + body.LocalName, out operation);
                }
                catch (XmlException)
                {
                }
            }

            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("Body", SoapNamespace);
                if (operation != null)
                {
                    writer.WriteStartElement(operation.ResponseElement, operation.Namespace);
                    foreach (KeyValuePair<string, Type> value in operation.Values)
                    {
                        string text = RefusedValue(value.Value);
                        if (text != null)
                            writer.WriteElementString(value.Key, operation.Namespace, text);
                    }
                    writer.WriteEndElement();
                }
                else
                {
                    writer.WriteStartElement("Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "", "soap:Client");
                    writer.WriteElementString("faultstring", "", "Unknown operation: " + action);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            context.Response.StatusCode = operation != null ? 200 : 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = stream.Length;
            stream.WriteTo(context.Response.OutputStream);
        }

        #endregion

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0])
                : new Uri(ChequePrinting.Properties.Settings.Default.VeldaRa_WbSrvcVeldaRa_ServiceCheckMan).Port;

            Start(port);
            Console.WriteLine("Licence service stand-in (refuses every request) on http://127.0.0.1:" + port + "/");

            // Ctrl+C or a kill ends the process, and the listener with it.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
