// Stand-in for the training office's web service (DaotaoService): not that service, only a small
// local replacement that answers its three SOAP calls from a data file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BusinessObject;

namespace DaotaoServer
{
    /// <summary>
    /// mono DaotaoServer.exe [PORT [DATA_FILE]]: listens on http://127.0.0.1:PORT/ (8081) and
    /// answers GetTermYear, GetListLopMonHoc(username, namhoc) and GetListLopMonHocByTerm(namhoc)
    /// as document/literal SOAP in the namespace http://tempuri.org/, from DATA_FILE
    /// (daotao-data.xml beside the exe), until killed.
    /// </summary>
    public static class Program
    {
        const string Ns = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8081;
            string path = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "daotao-data.xml");
            XElement data = XElement.Load(path);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("DaotaoServer listening on http://127.0.0.1:" + port + "/ with " + path);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    XElement call = XElement.Load(context.Request.InputStream).Element(XName.Get("Body", SoapNs)).Elements().First();
                    Answer(context.Response, call.Name.LocalName, Reply(data, call));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// The terms of the data file, or the classes of one term (and of one lecturer, by his code
        /// MaGV, for GetListLopMonHoc).
        /// </summary>
        static object Reply(XElement data, XElement call)
        {
            string namhoc = (string)call.Element(XName.Get("namhoc", Ns));
            string username = (string)call.Element(XName.Get("username", Ns));
            switch (call.Name.LocalName)
            {
                case "GetTermYear":
                    return data.Elements("NamHoc").Select(e => new ObjectNamhoc
                    {
                        idNamhoc = (string)e.Attribute("idNamhoc"),
                        TenNamhoc = (string)e.Attribute("TenNamhoc")
                    }).ToArray();
                case "GetListLopMonHoc":
                case "GetListLopMonHocByTerm":
                    return data.Elements("LopMonHoc")
                        .Where(e => (string)e.Attribute("idNamhoc") == namhoc)
                        .Where(e => call.Name.LocalName == "GetListLopMonHocByTerm" || (string)e.Attribute("MaGV") == username)
                        .Select(e => new ObjectLopMonhoc
                        {
                            idLMH = (string)e.Attribute("idLMH"),
                            MaLMH = (string)e.Attribute("MaLMH"),
                            TenMonHoc = (string)e.Attribute("TenMonHoc"),
                            MaKyThi = (string)e.Attribute("MaKyThi") ?? "",
                            TrongSo = (string)e.Attribute("TrongSo") ?? "",
                            DonVi = (string)e.Attribute("DonVi") ?? ""
                        }).ToArray();
                default:
                    throw new ArgumentException("Unknown operation " + call.Name);
            }
        }

        /// <summary>
        /// Writes &lt;NameResponse&gt;&lt;NameResult&gt; items... in the service's namespace.
        /// </summary>
        static void Answer(HttpListenerResponse response, string name, object result)
        {
            MemoryStream body = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement(name + "Response", Ns);
                XmlSerializerNamespaces names = new XmlSerializerNamespaces();
                names.Add("", Ns);
                new XmlSerializer(result.GetType(), null, new Type[0], new XmlRootAttribute(name + "Result") { Namespace = Ns }, Ns).Serialize(w, result, names);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body.ToArray(), 0, (int)body.Length);
        }
    }
}
