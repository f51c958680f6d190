// Stand-in for Facebook's SDK (Facebook.Unity), a sign-in service: not rebuilt. The signed-in user is
// the first name in the environment variable FB_FIRST_NAME; every answer comes on the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST }

    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
        string RawResult { get; }
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public interface ILoginResult : IResult { }

    class Result : IGraphResult, ILoginResult
    {
        public string Error { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; }
        public string RawResult { get; set; }
        public Texture2D Texture { get; set; }
    }

    public static class FB
    {
        static string user;
        static Dictionary<string, string> scores = new Dictionary<string, string>();

        static FB()
        {
            Engine.reset += () => { user = null; scores.Clear(); };
        }

        public static bool IsLoggedIn => user != null;

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse) => Engine.Later(() => onInitComplete());

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            string name = Environment.GetEnvironmentVariable("FB_FIRST_NAME");
            var result = new Result();
            if (string.IsNullOrEmpty(name))
                result.Error = "No Facebook user is signed in here (FB_FIRST_NAME is not set)";
            else
                user = name;
            Engine.Later(() => callback(result));
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData = null)
        {
            var result = new Result();
            if (user == null)
                result.Error = "Not logged in";
            else if (query == "/me?fields=first_name")
                result.ResultDictionary = new Dictionary<string, object> { ["first_name"] = user };
            else if (query.StartsWith("/me/picture"))
                result.Texture = new Texture2D(Size(query, "width"), Size(query, "height"));
            else if (query == "/me/scores" && method == HttpMethod.POST)
            {
                scores[user] = formData["score"];
                result.RawResult = "{\"success\":true}";
            }
            else if (query.StartsWith("/app/scores"))
                result.ResultDictionary = new Dictionary<string, object>
                {
                    ["data"] = scores.Select(s => (object)new Dictionary<string, object>
                    {
                        ["score"] = s.Value,
                        ["user"] = new Dictionary<string, object> { ["name"] = s.Key }
                    }).ToList()
                };
            else
                result.Error = "Unknown query " + query;
            Engine.Later(() => callback(result));
        }

        static int Size(string query, string key) => int.Parse(Regex.Match(query, key + "=(\\d+)").Groups[1].Value);
    }
}
