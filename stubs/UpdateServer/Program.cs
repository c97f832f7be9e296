// Stand-in for the maker's SOAP update service that SyMenu asks for new versions
// (SyMenu WebServiceSyMenu/Reference.cs, Helpers/WebServicesHelper.cs, VersionCheckerHelper.cs, UpdaterHelper.cs).
// Usage: mono out/stubs/UpdateServer.exe <version> <new version folder> <updater exe> [port, default 8767]
// Point SyMenu at it with the setting SyMenu_WebServiceSyMenu_SyMenu = http://127.0.0.1:<port>/WebServiceSyMenu.asmx
// (SyMenu.exe.config, applicationSettings of SyMenu.Properties.Settings).
// Answers the SOAP 1.1 calls of namespace http://tempuri.org/, each with the request xml
// <symenu version=".."><license guid=".."/><lang culture=".."/></symenu>:
//   CheckVersion   the version available (the one given)
//   GetUpdater     the bytes of the updater exe given (SyMenu.Updater.exe)
//   GetNewVersion  a zip of the new version folder given, made on each call
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace UpdateServer
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Service = "http://tempuri.org/";

        private static string _Version;
        private static string _NewVersionFolder;
        private static string _UpdaterExe;

        public static int Main(string[] args)
        {
            if (args.Length < 3 || !Directory.Exists(args[1]) || !File.Exists(args[2]))
            {
                Console.Error.WriteLine("usage: UpdateServer.exe <version> <new version folder> <updater exe> [port]");
                return 1;
            }
            _Version = args[0];
            _NewVersionFolder = Path.GetFullPath(args[1]);
            _UpdaterExe = Path.GetFullPath(args[2]);
            string prefix = "http://127.0.0.1:" + (args.Length > 3 ? args[3] : "8767") + "/";

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("update service stand-in: version " + _Version + " from " + _NewVersionFolder + " at " + prefix);
            Console.Out.Flush();

            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            try
            {
                XDocument request = XDocument.Load(context.Request.InputStream);
                XElement call = request.Root.Element(Soap + "Body").Elements().First();
                XDocument symenu = XDocument.Parse(call.Element(Service + "xml").Value);
                Console.WriteLine(call.Name.LocalName + " from SyMenu " + symenu.Root.Attribute("version")?.Value
                    + " (" + symenu.Root.Element("lang")?.Attribute("culture")?.Value + ")");

                string result;
                switch (call.Name.LocalName)
                {
                    case "CheckVersion":
                        result = _Version;
                        break;
                    case "GetUpdater":
                        result = Convert.ToBase64String(File.ReadAllBytes(_UpdaterExe));
                        break;
                    case "GetNewVersion":
                        result = Convert.ToBase64String(ZipFolder(_NewVersionFolder));
                        break;
                    default:
                        throw new NotSupportedException(call.Name.LocalName);
                }

                var response = new XDocument(new XElement(Soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body",
                        new XElement(Service + call.Name.LocalName + "Response",
                            new XElement(Service + call.Name.LocalName + "Result", result)))));
                Send(context.Response, 200, response);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                var fault = new XDocument(new XElement(Soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body",
                        new XElement(Soap + "Fault",
                            new XElement("faultcode", "soap:Server"),
                            new XElement("faultstring", e.Message)))));
                Send(context.Response, 500, fault);
            }
            finally
            {
                Console.Out.Flush();
                context.Response.Close();
            }
        }

        private static byte[] ZipFolder(string folder)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    {
                        string name = file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                        using (var entry = zip.CreateEntry(name).Open())
                        using (var source = File.OpenRead(file))
                            source.CopyTo(entry);
                    }
                }
                return stream.ToArray();
            }
        }

        private static void Send(HttpListenerResponse response, int status, XDocument body)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(body.Declaration + body.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
