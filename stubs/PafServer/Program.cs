// Stand-in for the maker's PAF catalogue web service and the package download server used by the
// PAF plugin (SyMenu.Plugin.PAF Helper/PAFProgramsRemoteHelper.cs and DownloadInstallHelper.cs).
// Usage: mono out/stubs/PafServer.exe <packages folder> [port, default 8765]
// GET /files/<file> sends that package; any other GET sends the catalogue, built from the folder on
// each request: one <program name version size url/> per file, name and version from the file name
// "<name>_<version>.paf.exe" (or .7z, .zip), size from its length.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace PafServer
{
    public static class Program
    {
        private static string _folder;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: PafServer.exe <packages folder> [port]");
                return 1;
            }
            _folder = Path.GetFullPath(args[0]);
            var prefix = "http://127.0.0.1:" + (args.Length > 1 ? args[1] : "8765") + "/";

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("PAF stand-in serving " + _folder + " at " + prefix);
            Console.WriteLine("set SYMENU_PAF_CATALOGUE_URL=" + prefix);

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
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                Console.WriteLine(context.Request.HttpMethod + " " + path);
                if (path.StartsWith("/files/"))
                {
                    var file = Path.Combine(_folder, Path.GetFileName(path));
                    if (!File.Exists(file))
                    {
                        context.Response.StatusCode = 404;
                        return;
                    }
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.ContentLength64 = new FileInfo(file).Length;
                    using (var stream = File.OpenRead(file))
                        stream.CopyTo(context.Response.OutputStream);
                }
                else
                {
                    var body = System.Text.Encoding.UTF8.GetBytes(Catalogue().ToString());
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
            }
            finally
            {
                context.Response.Close();
            }
        }

        private static XDocument Catalogue()
        {
            return new XDocument(new XElement("pafPrograms",
                new DirectoryInfo(_folder).GetFiles().OrderBy(f => f.Name).Select(f =>
                {
                    var baseName = f.Name.EndsWith(".paf.exe", StringComparison.OrdinalIgnoreCase)
                        ? f.Name.Substring(0, f.Name.Length - 8)
                        : Path.GetFileNameWithoutExtension(f.Name);
                    var underscore = baseName.LastIndexOf('_');
                    return new XElement("program",
                        new XAttribute("name", underscore > 0 ? baseName.Substring(0, underscore) : baseName),
                        new XAttribute("version", underscore > 0 ? baseName.Substring(underscore + 1) : f.LastWriteTimeUtc.ToString("yyyy.MM.dd")),
                        new XAttribute("size", f.Length < 1024 * 1024 ? (f.Length + 1023) / 1024 + " KB" : (f.Length / 1048576.0).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " MB"),
                        new XAttribute("url", "/files/" + Uri.EscapeDataString(f.Name)));
                })));
        }
    }
}
