// Stand-in for Unity's WWW and WWWForm: real HTTP with HttpClient, run on a background task.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    /// <summary>A GET, or a form POST as application/x-www-form-urlencoded; isDone turns true when the answer (or the failure) is in.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient();
        volatile bool done;
        byte[] data = new byte[0];
        string failure;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Task.Run(async () =>
            {
                try
                {
                    using var response = form == null
                        ? await client.GetAsync(url)
                        : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    data = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e) { failure = e.Message; }
                done = true;
            });
        }

        public string url { get; }
        public bool isDone => done;
        public float progress => done ? 1 : 0;
        /// <summary>Null on success; the failure's message otherwise.</summary>
        public string error => done ? failure : null;
        public byte[] bytes => data;
        public string text => Encoding.UTF8.GetString(data);
        public override bool keepWaiting => !done;
    }
}
