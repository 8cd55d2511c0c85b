// Stand-in of the Unity engine: web requests (WWW, WWWForm) and the Android Java bridge.
// Requests are real HTTP, sent to the host's server setting in place of the address's own
// scheme, host and port (path and query kept), so nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {

public class WWW {
	static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

	// The reply arrives in the background; the host shows it (isDone) from the next frame on.
	bool done;
	string body = "";
	string failure;
	internal readonly Task task;

	public WWW(string url) : this(url, null) { }

	// With a form the request is a POST of application/x-www-form-urlencoded fields, else a GET.
	public WWW(string url, WWWForm form) {
		if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https")) {
			failure = "malformed URL: " + url;
			done = true;
			task = Task.CompletedTask;
			return;
		}
		string target = Host.ServerUrl.TrimEnd('/') + uri.PathAndQuery;
		var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, target);
		if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
		task = Task.Run(async () => {
			try {
				using HttpResponseMessage response = await client.SendAsync(request);
				body = Encoding.UTF8.GetString(await response.Content.ReadAsByteArrayAsync());
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				failure = e.Message;
			}
		});
		Host.RequestStarted(this);
	}

	internal void Settle() { done = true; }

	public bool isDone { get { return done; } }

	public string text { get { return done ? body : ""; } }

	// Null unless the request failed to connect or the server answered other than 2xx.
	public string error { get { return done ? failure : null; } }

	public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
}

public class WWWForm {
	internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

	public WWWForm() { }

	public void AddField(string fieldName, string value) {
		fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
	}
}

// Reached only on Android, which this stand-in is not: every call fails.
public class AndroidJavaObject : IDisposable {
	internal AndroidJavaObject() { }

	public T Call<T>(string methodName, params object[] args) {
		throw new InvalidOperationException("AndroidJavaObject." + methodName + ": there is no Java runtime here.");
	}

	public T GetStatic<T>(string fieldName) {
		throw new InvalidOperationException("AndroidJavaObject." + fieldName + ": there is no Java runtime here.");
	}

	void IDisposable.Dispose() { }
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) { }
}
}
