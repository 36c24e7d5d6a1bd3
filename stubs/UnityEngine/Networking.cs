// Stand-in for Unity's networking (UnityEngine.Networking): a real HTTP GET through HttpClient.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text;
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly string url;

        /// <summary>Set when the request cannot connect; an HTTP status of any kind leaves it null.</summary>
        public string error;
        public long responseCode;
        public DownloadHandler downloadHandler = new DownloadHandler();

        UnityWebRequest(string url)
        {
            this.url = url;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        public AsyncOperation Send()
        {
            return new AsyncOperation { task = Task.Run(Fetch) };
        }

        async Task Fetch()
        {
            try
            {
                using (HttpResponseMessage response = await client.GetAsync(url))
                {
                    responseCode = (long)response.StatusCode;
                    downloadHandler.text = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>
        /// This stub does nothing here, whereas Unity's Dispose releases the request's native
        /// resources.
        /// </summary>
        public void Dispose() { }
    }
}
