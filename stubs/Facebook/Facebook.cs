// Stand-in for the Facebook Unity SDK: signs in a local stand-in user, whose id and token are made at the first login and kept in PlayerPrefs, signed in until Logout (across runs, as the SDK's cached session), and whose name comes from PLANET_FACEBOOK_NAME (else "Facebook Player"); Logout signs out. API answers "/me" with that user and "me/photos" by writing the posted picture into PLANET_FACEBOOK_PHOTOS (else <persistentDataPath>/facebook-photos); AppRequest answers a request id and the recipients it was given; Feed logs what it would post. Callbacks come on a later frame, as the SDK's do; Json parses plain JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Facebook;
using UnityEngine;

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public FBResult(string text, string error) { Text = text; Error = error; }
    public string Text { get; private set; }
    public string Error { get; private set; }
}

public static class FB
{
    private const string UserIdKey = "FacebookStandIn.UserId";
    private const string TokenKey = "FacebookStandIn.AccessToken";
    private const string SignedInKey = "FacebookStandIn.SignedIn";
    private static string _userId;
    private static string _accessToken;
    private static Dispatcher _dispatcher;

    public static bool IsInitialized { get; private set; }
    public static bool IsLoggedIn { get { return _userId != null; } }
    public static string UserId { get { return _userId ?? string.Empty; } }
    public static string AccessToken { get { return _accessToken ?? string.Empty; } }

    private static string UserName
    {
        get
        {
            var name = Environment.GetEnvironmentVariable("PLANET_FACEBOOK_NAME");
            return string.IsNullOrWhiteSpace(name) ? "Facebook Player" : name.Trim();
        }
    }

    /// <summary>A sign-in kept from an earlier run holds on, as the SDK's cached session does.</summary>
    public static void Init(Action onInitComplete, string authResponse = null, Action<bool> onHideUnity = null)
    {
        IsInitialized = true;
        // authResponse and onHideUnity are ignored, and onHideUnity is never called, whereas the
        // SDK calls it when one of its dialogs covers the game.
        if (PlayerPrefs.GetInt(SignedInKey) == 1)
        {
            _userId = PlayerPrefs.GetString(UserIdKey);
            _accessToken = PlayerPrefs.GetString(TokenKey);
        }
        Later(onInitComplete);
    }

    /// <summary>The device's stand-in user: made at the first login, the same one at every later login.</summary>
    public static void Login(string scope = "", FacebookDelegate callback = null)
    {
        // No login dialog is shown and scope only goes to the log, so nothing grants or refuses
        // permissions; the SDK asks the player to grant those permissions.
        if (!PlayerPrefs.HasKey(UserIdKey))
        {
            PlayerPrefs.SetString(UserIdKey, "10" + System.Random.Shared.NextInt64(1000000000000, 10000000000000));
            PlayerPrefs.SetString(TokenKey, "EAA" + Guid.NewGuid().ToString("N"));
        }
        PlayerPrefs.SetInt(SignedInKey, 1);
        PlayerPrefs.Save();
        _userId = PlayerPrefs.GetString(UserIdKey);
        _accessToken = PlayerPrefs.GetString(TokenKey);
        Debug.Log("FB.Login: signed in " + _userId + " (" + UserName + "), scope " + scope);
        Answer(callback, new Dictionary<string, object> { { "is_logged_in", true }, { "user_id", _userId }, { "access_token", _accessToken } });
    }

    public static void Logout()
    {
        Debug.Log("FB.Logout: signed out " + _userId);
        _userId = null;
        _accessToken = null;
        PlayerPrefs.SetInt(SignedInKey, 0);
        PlayerPrefs.Save();
    }

    public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null,
        int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
    {
        // No request dialog opens: the request goes at once to exactly the ids in `to` (none when
        // it is null), and filters, excludeIds, maxRecipients, data and title are ignored, whereas
        // the SDK lets the player pick recipients in its dialog.
        if (!IsLoggedIn)
        {
            Failed(callback, "not signed in");
            return;
        }
        var request = NewId();
        Debug.Log("FB.AppRequest: request " + request + " from " + _userId + " to [" + string.Join(",", to ?? new string[0]) + "]: " + message);
        Answer(callback, new Dictionary<string, object> { { "request", request }, { "to", to ?? new string[0] } });
    }

    public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "")
    {
        // Nothing is posted and no dialog opens, unlike the SDK's feed dialog.
        Debug.Log("FB.Feed: " + UserId + " would post to " + (string.IsNullOrEmpty(toId) ? "own feed" : toId) + ": " + linkName + " <" + link + "> \"" + linkCaption + "\" " + linkDescription);
    }

    public static void API(string query, HttpMethod method, FacebookDelegate callback = null, WWWForm formData = null)
    {
        if (!IsLoggedIn)
        {
            Failed(callback, "not signed in");
            return;
        }
        // Only the exact paths me and me/photos are served, so a query such as "me?fields=name"
        // misses both and fails, whereas the Graph API would answer it.
        var path = query.Trim('/');
        if (path == "me" && method == HttpMethod.GET)
        {
            Answer(callback, new Dictionary<string, object> { { "id", _userId }, { "name", UserName } });
        }
        else if (path == "me/photos" && method == HttpMethod.POST && formData != null)
        {
            var parts = Parts(formData);
            var image = parts.FirstOrDefault(p => p.FileName != null);
            if (image == null)
            {
                Failed(callback, "no picture in the form");
                return;
            }
            var id = NewId();
            var directory = Environment.GetEnvironmentVariable("PLANET_FACEBOOK_PHOTOS") ?? Path.Combine(Application.persistentDataPath, "facebook-photos");
            Directory.CreateDirectory(directory);
            var file = Path.Combine(directory, id + Path.GetExtension(image.FileName));
            File.WriteAllBytes(file, image.Content);
            var caption = parts.FirstOrDefault(p => p.Name == "message");
            Debug.Log("FB.API me/photos: photo " + id + " of " + _userId + " written to " + file + " (" + image.Content.Length + " bytes), message \""
                + (caption == null ? string.Empty : Encoding.UTF8.GetString(caption.Content)) + "\"");
            Answer(callback, new Dictionary<string, object> { { "id", id } });
        }
        else
        {
            Failed(callback, "the stand-in does not serve " + method + " " + query);
        }
    }

    private static string NewId()
    {
        return System.Random.Shared.NextInt64(100000000000000, 1000000000000000).ToString();
    }

    private static void Answer(FacebookDelegate callback, Dictionary<string, object> answer)
    {
        var text = JsonSerializer.Serialize(answer);
        Later(() => callback?.Invoke(new FBResult(text, null)));
    }

    private static void Failed(FacebookDelegate callback, string error)
    {
        Debug.Log("FB: " + error);
        Later(() => callback?.Invoke(new FBResult(string.Empty, error)));
    }

    private static void Later(Action action)
    {
        if (action == null)
            return;
        if (_dispatcher == null)
        {
            var go = new GameObject("UnityFacebookSDKPlugin");
            UnityEngine.Object.DontDestroyOnLoad(go);
            _dispatcher = go.AddComponent<Dispatcher>();
        }
        _dispatcher.Queue.Enqueue(action);
    }

    private class Part
    {
        public string Name;
        public string FileName;
        public byte[] Content;
    }

    /// <summary>The parts of the form's body as it would be sent: multipart when it holds a file, else url-encoded fields.</summary>
    private static List<Part> Parts(WWWForm form)
    {
        var body = Encoding.Latin1.GetString(form.data);
        var boundary = Regex.Match(form.headers["Content-Type"], "boundary=\"?([^\";]+)");
        if (!boundary.Success)
            return body.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split('=')).Select(f => new Part
            {
                Name = Uri.UnescapeDataString(f[0].Replace('+', ' ')),
                Content = Encoding.UTF8.GetBytes(Uri.UnescapeDataString(f.Length > 1 ? f[1].Replace('+', ' ') : string.Empty))
            }).ToList();
        var parts = new List<Part>();
        foreach (var section in body.Split("--" + boundary.Groups[1].Value))
        {
            var headerEnd = section.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (headerEnd < 0)
                continue;
            var headers = section.Substring(0, headerEnd);
            var content = section.Substring(headerEnd + 4);
            var fileName = Regex.Match(headers, "filename=\"([^\"]*)\"");
            parts.Add(new Part
            {
                Name = Regex.Match(headers, " name=\"([^\"]*)\"").Groups[1].Value,
                FileName = fileName.Success ? fileName.Groups[1].Value : null,
                Content = Encoding.Latin1.GetBytes(content.EndsWith("\r\n") ? content.Substring(0, content.Length - 2) : content)
            });
        }
        return parts;
    }

    /// <summary>Runs the SDK's answers on the frame after the call, as the SDK's own plugin object does.</summary>
    private class Dispatcher : MonoBehaviour
    {
        public readonly Queue<Action> Queue = new Queue<Action>();

        private void Update()
        {
            for (var count = Queue.Count; count > 0; count--)
                Queue.Dequeue()();
        }
    }
}

namespace Facebook
{
    public enum HttpMethod { GET, POST, DELETE }
}

namespace Facebook.MiniJSON
{
    public static class Json
    {
        /// <summary>JSON text to Dictionary&lt;string, object&gt; / List&lt;object&gt; / string / long / double / bool / null; null for bad JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null)
                return null;
            try
            {
                using (var document = JsonDocument.Parse(json))
                    return ToObject(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dictionary = new Dictionary<string, object>();
                    foreach (var property in element.EnumerateObject())
                        dictionary[property.Name] = ToObject(property.Value);
                    return dictionary;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (var item in element.EnumerateArray())
                        list.Add(ToObject(item));
                    return list;
                case JsonValueKind.String: return element.GetString();
                case JsonValueKind.Number: return element.TryGetInt64(out long l) ? (object)l : element.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}

namespace IFacebook
{
    /// <summary>Only here so that 002's `using IFacebook;` (Controller/Game/GameProcessController.cs:6) resolves; the game calls nothing from this namespace.</summary>
    internal static class NamespaceMarker { }
}
