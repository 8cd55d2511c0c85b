// Stand-in of the game's web server (shared/data-tables.md section 4). It answers on 127.0.0.1 the
// paths that the scripts' WWW calls reach, in the reply formats their fixed-offset parsers read:
// version check, crash report, official news, save transfer (upload issues a transfer code, download
// by that code) and the rescue upload. News and versions come from server.json; saves, rescue
// uploads and crash reports are kept in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace GameServer
{
	public sealed class Server : IDisposable
	{
		// CTitle.VerChkStart cuts this many characters (3, 12 or 8) before float.Parse of the version.
		static readonly Dictionary<string, string> VerPrefix = new Dictionary<string, string> {
			["Windows-Free"] = "ver", ["Windows-Full"] = "app_version=",
			["Android-Free"] = "app_version=", ["Android-Full"] = "app_version=",
			["iOS-Free"] = "version=", ["iOS-Full"] = "version=",
		};
		const string CodeChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

		readonly HttpListener listener = new HttpListener();
		readonly string dataDir, settingsFile;
		readonly Task loop;

		internal static string DefaultSettings => Path.Combine(AppContext.BaseDirectory, "server.json");

		/// <summary>Starts the server on http://127.0.0.1:port/, keeping its files in dataDir. Dispose stops it.</summary>
		public static Server Start(int port, string dataDir, string settingsFile = null)
			=> new Server(port, dataDir, settingsFile ?? DefaultSettings);

		Server(int port, string dataDir, string settingsFile)
		{
			this.dataDir = Path.GetFullPath(dataDir);
			this.settingsFile = settingsFile;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			loop = Task.Run(Loop);
		}

		public void Dispose()
		{
			listener.Close();
			loop.Wait();
		}

		async Task Loop()
		{
			while (true) {
				HttpListenerContext c;
				try { c = await listener.GetContextAsync(); }
				catch (Exception) { return; }	// closed
				try { Handle(c); }
				catch (Exception e) { Reply(c, 500, string.Empty, e.Message); }
			}
		}

		void Handle(HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath;
			string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
			var form = HttpUtility.ParseQueryString(body);

			if (path.StartsWith("/version/") && path.EndsWith(".php")) {
				string name = path.Substring(9, path.Length - 13);
				if (VerPrefix.TryGetValue(name, out string prefix)
					&& Settings().GetProperty("versions").TryGetProperty(name, out JsonElement ver)) {
					Reply(c, 200, prefix + ver.GetString(), name);
					return;
				}
			}
			if (path == "/aad1/info.html") {
				JsonElement news = Settings().GetProperty("news");
				var fields = new List<string> { news.GetProperty("show").GetBoolean() ? "1" : "0" };
				if (fields[0] == "1") {
					foreach (JsonElement line in news.GetProperty("lines").EnumerateArray()) fields.Add(line.GetString());
				}
				// The game splits on ',' and joins fields 1.. with line feeds.
				Reply(c, 200, string.Join(",", fields), "news " + fields[0]);
				return;
			}
			if (path == "/aad1/notice.php") {
				string sid = c.Request.QueryString["sid"];
				Directory.CreateDirectory(dataDir);
				File.AppendAllText(Path.Combine(dataDir, "crash-reports.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\tsid=" + sid + "\n");
				Reply(c, 200, "ok", "crash report sid=" + sid);
				return;
			}
			if (path == "/aad1/player_data_move.php") {
				// {"result":1,"move_cd":"XXXXXXXX"}: "result" at 2, flag at 10, code at 23 (CConfig.Tuusin).
				byte[] save = FromBase64(form["cdb"]);
				if (save == null) {
					Reply(c, 200, "{\"result\":0,\"move_cd\":\"--------\"}", "upload refused");
					return;
				}
				string code;
				do {
					var chars = new char[8];
					for (int i = 0; i < 8; i++) chars[i] = CodeChars[Random.Shared.Next(CodeChars.Length)];
					code = new string(chars);
				} while (File.Exists(TransferFile(code)));
				Directory.CreateDirectory(Path.GetDirectoryName(TransferFile(code)));
				File.WriteAllBytes(TransferFile(code), save);
				Reply(c, 200, "{\"result\":1,\"move_cd\":\"" + code + "\"}", "save kept as " + code + " (" + save.Length + " bytes, guid " + form["guid"] + ")");
				return;
			}
			if (path == "/aad1/player_data_get.php") {
				// {"result":1,"cdb":"<Base64>"}: payload from 19 to 2 before the end, '/' escaped as
				// "\/" as a JSON encoder writes it; the game drops the backslashes (CConfig.Tuusin2).
				// {"result":0} for an unknown code or one older than the 24 hours the game tells of.
				string code = form["move_cd"] ?? string.Empty;
				bool known = Regex.IsMatch(code, "^[A-Z0-9]{8}$")
					&& File.Exists(TransferFile(code))
					&& File.GetLastWriteTimeUtc(TransferFile(code)) > DateTime.UtcNow.AddHours(-24);
				if (!known) {
					Reply(c, 200, "{\"result\":0}", "unknown code " + code);
					return;
				}
				byte[] save = File.ReadAllBytes(TransferFile(code));
				Reply(c, 200, "{\"result\":1,\"cdb\":\"" + Convert.ToBase64String(save).Replace("/", "\\/") + "\"}", "save " + code + " handed out (" + save.Length + " bytes)");
				return;
			}
			if (path == "/aad1/rescue.php") {
				// {"result":1} or {"result":0}: "result" at 2, flag at 10 (CLibrary.Tuusin). The keyword
				// must be eight half-width capitals, the rule the game tells of on a refusal.
				byte[] save = FromBase64(form["cdb"]);
				if (save == null || !Regex.IsMatch(form["keyword"] ?? string.Empty, "^[A-Z]{8}$")) {
					Reply(c, 200, "{\"result\":0}", "rescue refused");
					return;
				}
				string dir = Path.Combine(dataDir, "rescue");
				Directory.CreateDirectory(dir);
				string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
				while (File.Exists(Path.Combine(dir, stamp + ".dat"))) stamp += "a";
				File.WriteAllBytes(Path.Combine(dir, stamp + ".dat"), save);
				File.WriteAllText(Path.Combine(dir, stamp + ".keyword"), form["keyword"]);
				Reply(c, 200, "{\"result\":1}", "rescue kept as " + stamp + " (" + save.Length + " bytes, keyword " + form["keyword"] + ")");
				return;
			}
			Reply(c, 404, "not found", "not found");
		}

		// Read on each request (server.json beside the program, unless Start names another file).
		JsonElement Settings() => JsonDocument.Parse(File.ReadAllText(settingsFile)).RootElement;

		string TransferFile(string code) => Path.Combine(dataDir, "transfer", code + ".dat");

		static byte[] FromBase64(string s)
		{
			if (string.IsNullOrEmpty(s)) return null;
			try { return Convert.FromBase64String(s); }
			catch (FormatException) { return null; }
		}

		static void Reply(HttpListenerContext c, int status, string text, string note)
		{
			Console.WriteLine(c.Request.HttpMethod + " " + c.Request.RawUrl + " -> " + status + " " + note);
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			c.Response.StatusCode = status;
			c.Response.ContentType = "text/plain; charset=utf-8";
			c.Response.ContentLength64 = bytes.Length;
			c.Response.OutputStream.Write(bytes, 0, bytes.Length);
			c.Response.Close();
		}
	}

	static class Program
	{
		// dotnet run --project stubs/Server [-- --port N] [--data DIR]
		static void Main(string[] args)
		{
			int port = JsonDocument.Parse(File.ReadAllText(Server.DefaultSettings)).RootElement.GetProperty("port").GetInt32();
			string data = "server-data";
			for (int i = 0; i + 1 < args.Length; i += 2) {
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
				else if (args[i] == "--data") data = args[i + 1];
				else throw new ArgumentException("unknown option " + args[i]);
			}
			using var server = Server.Start(port, data);
			Console.WriteLine("Stand-in game server on http://127.0.0.1:" + port + "/, data in " + Path.GetFullPath(data) + " (Ctrl+C stops)");
			var stop = new ManualResetEventSlim();
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
			stop.Wait();
		}
	}
}
