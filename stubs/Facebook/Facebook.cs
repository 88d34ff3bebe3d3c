// Stand-in for the Facebook Unity SDK: a sign-in that never signs in. Init completes, Login and every dialog call back cancelled, API calls back with an error; Json parses plain JSON.
using System;
using System.Collections.Generic;
using System.Text.Json;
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
    private const string NotAvailable = "Facebook is not available; the request was cancelled";

    public static bool IsInitialized { get; private set; }
    public static bool IsLoggedIn { get { return false; } }
    public static string UserId { get { return string.Empty; } }
    public static string AccessToken { get { return string.Empty; } }

    public static void Init(Action onInitComplete, string authResponse = null, Action<bool> onHideUnity = null)
    {
        IsInitialized = true;
        onInitComplete?.Invoke();
    }

    public static void Login(string scope = "", FacebookDelegate callback = null) { Cancelled(callback); }

    public static void Logout() { }

    public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null,
        int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
    {
        Cancelled(callback);
    }

    public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "")
    {
        Debug.Log("FB.Feed: " + NotAvailable);
    }

    public static void API(string query, HttpMethod method, FacebookDelegate callback = null, WWWForm formData = null)
    {
        callback?.Invoke(new FBResult(string.Empty, NotAvailable));
    }

    private static void Cancelled(FacebookDelegate callback)
    {
        callback?.Invoke(new FBResult("{\"cancelled\":true}", NotAvailable));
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
