// Stand-in for Unity's UnityWebRequest and DownloadHandlerFile: downloads into the file on a worker thread.
// When BREADBOX_WEB_ROOT is set, a URL is looked up as the file $BREADBOX_WEB_ROOT/<host>/<path> instead of going to the internet.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
    }

    public class DownloadHandlerFile : DownloadHandler
    {
        internal readonly string path;

        public DownloadHandlerFile(string path)
        {
            this.path = path;
        }

        // Delete the file when the download fails.
        public bool removeFileOnAbort { get; set; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError,
            DataProcessingError
        }

        readonly string url;
        UnityWebRequestAsyncOperation operation;

        public UnityWebRequest(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Unity's DownloadHandler exposes data and text and is disposable; this base has no
        /// members.
        /// </summary>
        public static UnityWebRequest Get(string uri)
        {
            // Unity's Get attaches a DownloadHandlerBuffer, but this one leaves downloadHandler
            // null, so a body fetched without a handler set is read and thrown away.
            return new UnityWebRequest(uri);
        }

        public int timeout { get; set; }  // seconds, 0 for none
        public DownloadHandler downloadHandler { get; set; }
        public Result result { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public ulong downloadedBytes { get; private set; }
        public bool isDone { get { return operation != null && operation.isDone; } }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            operation = new UnityWebRequestAsyncOperation();
            new Thread(Run) { IsBackground = true }.Start();
            return operation;
        }

        /// <summary>
        /// Does nothing here, while Unity's Dispose releases the request and, by default, disposes
        /// its download handler.
        /// </summary>
        public void Dispose()
        {
        }

        void Run()
        {
            DownloadHandlerFile file = downloadHandler as DownloadHandlerFile;
            string webRoot = Environment.GetEnvironmentVariable("BREADBOX_WEB_ROOT");
            try
            {
                if (string.IsNullOrEmpty(webRoot)) Download(file);
                else Serve(webRoot, file);
            }
            catch (Exception e)
            {
                Fail(Result.DataProcessingError, e.Message);
            }
            if (result != Result.Success && file != null && file.removeFileOnAbort && File.Exists(file.path)) File.Delete(file.path);
            operation.progress = 1f;
            operation.isDone = true;
        }

        void Serve(string webRoot, DownloadHandlerFile file)
        {
            if (!Directory.Exists(webRoot))
            {
                Fail(Result.ConnectionError, "Cannot resolve destination host");
                return;
            }
            Uri uri = new Uri(url);
            // The URL's query string and fragment play no part in the file that is looked up, and
            // a percent-escaped path is unescaped first.
            string source = Path.Combine(webRoot, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/')));
            if (!File.Exists(source))
            {
                responseCode = 404;
                Fail(Result.ProtocolError, "HTTP/1.1 404 Not Found");
                return;
            }
            responseCode = 200;
            if (file != null) File.Copy(source, file.path, true);
            downloadedBytes = (ulong)new FileInfo(source).Length;
            result = Result.Success;
        }

        void Download(DownloadHandlerFile file)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (timeout > 0) request.Timeout = request.ReadWriteTimeout = timeout * 1000;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (Stream output = file != null ? File.Create(file.path) : Stream.Null)
                {
                    responseCode = (long)response.StatusCode;
                    byte[] buffer = new byte[81920];
                    int n;
                    while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, n);
                        downloadedBytes += (ulong)n;
                    }
                }
                result = Result.Success;
            }
            catch (WebException e) when (e.Response is HttpWebResponse response)
            {
                responseCode = (long)response.StatusCode;
                Fail(Result.ProtocolError, "HTTP/1.1 " + (int)response.StatusCode + " " + response.StatusDescription);
            }
            catch (WebException e)
            {
                Fail(Result.ConnectionError, e.Status == WebExceptionStatus.NameResolutionFailure ? "Cannot resolve destination host"
                    : e.Status == WebExceptionStatus.Timeout ? "Request timeout" : "Cannot connect to destination host");
            }
        }

        void Fail(Result failure, string message)
        {
            result = failure;
            error = message;
        }
    }
}
