using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Selvaro.Framework.CommunicationEngine.Kernel.Network.Protocol.Http
{
    /// <summary> XML受信イベントハンドラ </summary>
    public delegate void ReceiveXMLEventHandler(object sender, ReceiveXMLEventArgs e);

    /// <summary> ファイルリスト受信イベントハンドラ </summary>
    public delegate void ReceiveHttpFileListEventHandler(object sender, ReceiveHttpFileListEventArgs e);

    /// <summary> ファイル受信イベントハンドラ </summary>
    public delegate void ReceiveHttpFileEventHandler(object sender, ReceiveHttpFileEventArgs e);

    /// <summary> XML受信イベント情報 </summary>
    public class ReceiveXMLEventArgs : EventArgs
    {
        public ReceiveXMLEventArgs(bool result, string responseXML)
        {
            this.Result = result;
            this.ResponseXML = responseXML;
        }

        /// <summary> 受信できたかどうか </summary>
        public bool Result { get; private set; }

        /// <summary> 応答のXML </summary>
        public string ResponseXML { get; private set; }
    }

    /// <summary> ファイルリスト受信イベント情報 </summary>
    public class ReceiveHttpFileListEventArgs : EventArgs
    {
        public ReceiveHttpFileListEventArgs(bool result, string fileList)
        {
            this.Result = result;
            this.FileList = fileList;
        }

        /// <summary> 受信できたかどうか </summary>
        public bool Result { get; private set; }

        /// <summary> ファイルリスト（1行に「{ファイルサイズ} {ファイル名}」） </summary>
        public string FileList { get; private set; }
    }

    /// <summary> ファイル受信イベント情報 </summary>
    public class ReceiveHttpFileEventArgs : EventArgs
    {
        public ReceiveHttpFileEventArgs(bool result)
        {
            this.Result = result;
        }

        /// <summary> LocalDirectoryに保存できたかどうか </summary>
        public bool Result { get; private set; }
    }

    /// <summary>
    /// メンテナンス用HTTPクライアント（G-50へのXML送信とファイル取得）
    /// </summary>
    /// <remarks>
    /// Each request runs on its own task and ends in its event; any failure, an HTTP error status included, gives
    /// Result false. The paths are not in the code: the XML is POSTed to the root path (as XmlHttp does), the file
    /// list of a directory is the body of a GET of "/{directory}/", and a file is a GET of "/{directory}/{fileName}"
    /// saved as LocalDirectory\fileName (the directory is created when missing).
    /// </remarks>
    public class MainteHttpClient
    {
        /// <summary> 接続先のIPアドレス（ホスト名） </summary>
        public string IPAddress { get; set; }

        /// <summary> 取得したファイルの格納先ディレクトリ </summary>
        public string LocalDirectory { get; set; }

        public event ReceiveXMLEventHandler OnReceiveXml;

        public event ReceiveHttpFileListEventHandler OnReceiveFileList;

        public event ReceiveHttpFileEventHandler OnReceiveFile;

        /// <summary> XMLを送信する（応答はOnReceiveXmlで通知） </summary>
        public void SendXml(string xml)
        {
            string url = this.GetUrl("");
            Task.Run(() => {
                string responseXML = null;
                bool result = Exchange(url, xml, stream => responseXML = ReadText(stream));
                this.OnReceiveXml?.Invoke(this, new ReceiveXMLEventArgs(result, responseXML));
            });
        }

        /// <summary> ディレクトリのファイルリストを取得する（OnReceiveFileListで通知） </summary>
        public void GetFileList(string directory)
        {
            string url = this.GetUrl(directory + "/");
            Task.Run(() => {
                string fileList = null;
                bool result = Exchange(url, null, stream => fileList = ReadText(stream));
                this.OnReceiveFileList?.Invoke(this, new ReceiveHttpFileListEventArgs(result, fileList));
            });
        }

        /// <summary> ファイルを取得してLocalDirectoryに保存する（OnReceiveFileで通知） </summary>
        public void GetFile(string directory, string fileName)
        {
            string url = this.GetUrl(directory + "/" + fileName);
            string localDirectory = this.LocalDirectory;
            Task.Run(() => {
                bool result = Exchange(url, null, stream => {
                    Directory.CreateDirectory(localDirectory);
                    using (FileStream file = File.Create(Path.Combine(localDirectory, fileName))) {
                        stream.CopyTo(file);
                    }
                });
                this.OnReceiveFile?.Invoke(this, new ReceiveHttpFileEventArgs(result));
            });
        }

        private string GetUrl(string path)
        {
            return "http://" + this.IPAddress + "/" + path;
        }

        /// <summary> 要求を送り、応答本文をreadBodyに渡す（失敗時はfalse） </summary>
        private static bool Exchange(string url, string postXml, Action<Stream> readBody)
        {
            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                if (postXml != null) {
                    request.Method = "POST";
                    request.ContentType = "text/xml; charset=utf-8";
                    byte[] body = new UTF8Encoding(false).GetBytes(postXml);
                    request.ContentLength = body.Length;
                    using (Stream stream = request.GetRequestStream()) {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream()) {
                    readBody(stream);
                }
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        private static string ReadText(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true)) {
                return reader.ReadToEnd();
            }
        }
    }
}
