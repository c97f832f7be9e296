// Stand-in for the maker's web API of the app suites, used by SyMenu's "Get new apps"
// (SyMenu Services/LoginService.cs, Helpers/WebAPIHelper.cs, Entities/SPSSuiteNative.cs,
// FormSPSDownloadInstallBatch.cs).
// Usage: mono out/stubs/SpsWebApi.exe <suites folder> <username> <password> [port, default 8766] [minimum SyMenu version]
// The suites folder holds one folder per suite (e.g. SyMenuSuite) with its SPS files (*.sps) and
// the packages they name. Point SyMenu at it with the setting SyMenuWebAPIUrl = http://127.0.0.1:<port>/api
// (SyMenu.exe.config, applicationSettings of SyMenu.Properties.Settings).
// Calls (under /api/):
//   GET  captcha            a new captcha image (PNG), its key in the X-Captcha-Key header; the code
//                           is printed here ("captcha <key> <code>"), since a user reads it off the image
//   POST login              username, password, captcha, captchaKey, version -> {"result":code,"token":..}
//   POST loginToken         username, token -> {"result":code}
//   POST logout             token
//   GET  suites/<suite>     with a valid X-Token: a zip of the suite's SPS files, each DownloadUrl that
//                           names a bare file made an address of packages/<suite>/<file> here
//   GET  packages/<suite>/<file>   the package
//   GET  suiteinfo/<suite>  {"name":..,"description":..} of the suite
// Result codes: 0 signed in, 10 wrong captcha, 20 wrong username/password (or unknown token),
// 50 too many failed attempts (5), 60 SyMenu older than the minimum version.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SpsWebApi
{
    public static class Program
    {
        private const int MaxFailedAttempts = 5;
        private static readonly XNamespace SpsNamespace = "http://spsconsortium.net/schema/SPS.xsd";

        private static string _Folder;
        private static string _Username;
        private static string _Password;
        private static string _Prefix;
        private static Version _MinimumVersion;
        private static int _FailedAttempts;
        private static readonly ConcurrentDictionary<string, string> _Captchas = new ConcurrentDictionary<string, string>();
        private static readonly ConcurrentDictionary<string, string> _Tokens = new ConcurrentDictionary<string, string>();
        private static readonly Random _Random = new Random();

        public static int Main(string[] args)
        {
            if (args.Length < 3 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: SpsWebApi.exe <suites folder> <username> <password> [port] [minimum SyMenu version]");
                return 1;
            }
            _Folder = Path.GetFullPath(args[0]);
            _Username = args[1];
            _Password = args[2];
            _Prefix = "http://127.0.0.1:" + (args.Length > 3 ? args[3] : "8766") + "/api/";
            _MinimumVersion = args.Length > 4 ? Version.Parse(args[4]) : null;

            var listener = new HttpListener();
            listener.Prefixes.Add(_Prefix);
            listener.Start();
            Console.WriteLine("SPS web API stand-in serving " + _Folder + " at " + _Prefix);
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
                string call = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Substring("/api/".Length);
                string[] parts = call.Split('/');
                Dictionary<string, string> form = ReadForm(context.Request);
                Console.WriteLine(context.Request.HttpMethod + " " + call);
                switch (parts[0])
                {
                    case "captcha":
                        SendCaptcha(context.Response);
                        break;
                    case "login":
                        SendJson(context.Response, Login(form));
                        break;
                    case "loginToken":
                        SendJson(context.Response, LoginToken(form));
                        break;
                    case "logout":
                        _Tokens.TryRemove(Field(form, "token"), out _);
                        SendJson(context.Response, "{\"result\":0}");
                        break;
                    case "suites":
                        if (!_Tokens.ContainsKey(context.Request.Headers["X-Token"] ?? string.Empty))
                        {
                            context.Response.StatusCode = 401;
                            break;
                        }
                        SendSuiteDefinitions(context.Response, SuiteFolder(parts[1]), parts[1]);
                        break;
                    case "packages":
                        SendFile(context.Response, Path.Combine(SuiteFolder(parts[1]), Path.GetFileName(parts[2])));
                        break;
                    case "suiteinfo":
                        string folder = SuiteFolder(parts[1]);
                        SendJson(context.Response, string.Format("{{\"name\":\"{0}\",\"description\":\"{1} programs\"}}",
                            parts[1], Directory.GetFiles(folder, "*.sps").Length));
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                context.Response.StatusCode = e is FileNotFoundException || e is DirectoryNotFoundException ? 404 : 500;
            }
            finally
            {
                Console.Out.Flush();
                context.Response.Close();
            }
        }

        private static string Login(Dictionary<string, string> form)
        {
            if (IsOutdated(form))
                return "{\"result\":60}";
            // A captcha serves one attempt only, right or wrong.
            if (!_Captchas.TryRemove(Field(form, "captchaKey"), out string code) || string.Compare(code, Field(form, "captcha").Trim(), true) != 0)
                return "{\"result\":10}";
            if (_FailedAttempts >= MaxFailedAttempts)
                return "{\"result\":50}";
            if (Field(form, "username") != _Username || Field(form, "password") != _Password)
            {
                Interlocked.Increment(ref _FailedAttempts);
                return "{\"result\":20}";
            }
            _FailedAttempts = 0;
            string token = Guid.NewGuid().ToString("N");
            _Tokens[token] = _Username;
            Console.WriteLine("signed in " + _Username + ", token " + token);
            return "{\"result\":0,\"token\":\"" + token + "\"}";
        }

        private static string LoginToken(Dictionary<string, string> form)
        {
            if (IsOutdated(form))
                return "{\"result\":60}";
            bool known = _Tokens.TryGetValue(Field(form, "token"), out string user) && user == Field(form, "username");
            return known ? "{\"result\":0}" : "{\"result\":20}";
        }

        private static bool IsOutdated(Dictionary<string, string> form)
        {
            return _MinimumVersion != null && (!Version.TryParse(Field(form, "version"), out Version version) || version < _MinimumVersion);
        }

        /// <summary>
        /// Draws a five-letter code on a noisy background.
        /// </summary>
        private static void SendCaptcha(HttpListenerResponse response)
        {
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            string code;
            lock (_Random)
            {
                code = new string(Enumerable.Range(0, 5).Select(_ => letters[_Random.Next(letters.Length)]).ToArray());
            }
            string key = Guid.NewGuid().ToString("N");
            _Captchas[key] = code;
            Console.WriteLine("captcha " + key + " " + code);

            using (var bitmap = new Bitmap(200, 50))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 22, FontStyle.Bold))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.WhiteSmoke);
                lock (_Random)
                {
                    for (int i = 0; i < 12; i++)
                        graphics.DrawLine(Pens.LightGray, _Random.Next(200), _Random.Next(50), _Random.Next(200), _Random.Next(50));
                }
                graphics.DrawString(code, font, Brushes.DarkSlateBlue, 20, 8);
                bitmap.Save(stream, ImageFormat.Png);
                response.AddHeader("X-Captcha-Key", key);
                Send(response, "image/png", stream.ToArray());
            }
        }

        private static void SendSuiteDefinitions(HttpListenerResponse response, string suiteFolder, string suite)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (string spsFile in Directory.GetFiles(suiteFolder, "*.sps"))
                    {
                        XDocument sps = XDocument.Load(spsFile);
                        XElement downloadUrl = sps.Descendants(SpsNamespace + "DownloadUrl").FirstOrDefault();
                        if (downloadUrl != null && !downloadUrl.Value.Contains("://"))
                            downloadUrl.Value = _Prefix + "packages/" + Uri.EscapeDataString(suite) + "/" + Uri.EscapeDataString(downloadUrl.Value);
                        using (var entry = zip.CreateEntry(Path.GetFileName(spsFile)).Open())
                            sps.Save(entry);
                    }
                }
                Send(response, "application/zip", stream.ToArray());
            }
        }

        private static string SuiteFolder(string suite)
        {
            string folder = Path.Combine(_Folder, Path.GetFileName(suite));
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException(suite);
            return folder;
        }

        private static void SendFile(HttpListenerResponse response, string file)
        {
            Send(response, "application/octet-stream", File.ReadAllBytes(file));
        }

        private static void SendJson(HttpListenerResponse response, string json)
        {
            Send(response, "application/json", Encoding.UTF8.GetBytes(json));
        }

        private static void Send(HttpListenerResponse response, string contentType, byte[] body)
        {
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            return form.TryGetValue(name, out string value) ? value : string.Empty;
        }

        /// <summary>
        /// The fields of an application/x-www-form-urlencoded body.
        /// </summary>
        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            var form = new Dictionary<string, string>();
            if (!request.HasEntityBody)
                return form;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] keyValue = pair.Split(new[] { '=' }, 2);
                form[Unescape(keyValue[0])] = keyValue.Length > 1 ? Unescape(keyValue[1]) : string.Empty;
            }
            return form;
        }

        private static string Unescape(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }
    }
}
