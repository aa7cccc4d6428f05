// Stand-in for UnityEngine.Networking: a plain replacement for the Unity engine's web requests. A
// request really goes out over HTTP; its answer is handed to the loop thread, as in Unity.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError
        }

        private static readonly HttpClient client = new HttpClient();
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public string url { get; }

        public string method { get; }

        public UploadHandler uploadHandler { get; set; }

        public DownloadHandler downloadHandler { get; set; }

        public Result result { get; private set; }

        public string error { get; private set; }

        public void SetRequestHeader(string name, string value)
        {
            headers[name] = value;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            UnityWebRequestAsyncOperation operation = new UnityWebRequestAsyncOperation();
            HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), url);
            if (uploadHandler != null)
            {
                message.Content = new ByteArrayContent(uploadHandler.data);
                // Only Content-Type is passed on, and only when there is a body to upload; this
                // stub drops any other header given to SetRequestHeader, while Unity sends every
                // request header.
                if (headers.TryGetValue("Content-Type", out string type))
                    message.Content.Headers.TryAddWithoutValidation("Content-Type", type);
            }
            Host.RequestStarted();
            Task.Run(async () =>
            {
                Result outcome;
                string failure = null;
                byte[] body = null;
                try
                {
                    using HttpResponseMessage response = await client.SendAsync(message);
                    body = await response.Content.ReadAsByteArrayAsync();
                    outcome = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    if (outcome != Result.Success)
                        failure = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e)
                {
                    outcome = Result.ConnectionError;
                    failure = e.Message;
                }
                Host.RequestArrived(() =>
                {
                    result = outcome;
                    error = failure;
                    downloadHandler?.Receive(body ?? Array.Empty<byte>());
                    operation.Complete();
                });
            });
            return operation;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }

    public class DownloadHandler
    {
        private byte[] data;

        public string text { get { return data == null ? null : Encoding.UTF8.GetString(data); } }

        internal virtual void Receive(byte[] body)
        {
            data = body;
        }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    // Reads the picture's size from its PNG header.
    public class DownloadHandlerTexture : DownloadHandler
    {
        private Texture2D texture;

        internal override void Receive(byte[] body)
        {
            base.Receive(body);
            // Only a PNG gives a texture here, and it holds the width and height but no pixels;
            // Unity's handler also decodes JPEG, so in this stub a JPEG or other picture makes
            // GetContent return null.
            if (body.Length >= 24 && body[1] == 'P' && body[2] == 'N' && body[3] == 'G')
                texture = new Texture2D(BigEndian(body, 16), BigEndian(body, 20));
        }

        private static int BigEndian(byte[] b, int i)
        {
            return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
        }

        public static Texture2D GetContent(UnityWebRequest www)
        {
            return (www.downloadHandler as DownloadHandlerTexture)?.texture;
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
        }
    }
}
