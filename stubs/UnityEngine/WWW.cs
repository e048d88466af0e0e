// Stand-in for the engine's (UnityEngine 4.x) WWW: a real HTTP GET with HttpClient, done when the
// constructor returns. HttpClient follows the standard proxy setting (http_proxy).
using System;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class WWW
    {
        public readonly bool isDone = true;
        public readonly string error;
        public readonly byte[] bytes = new byte[0];

        public WWW(string url)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
                {
                    bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture { get { return new Texture2D { bytes = bytes }; } }
    }
}
