using System;
using System.IO;
using System.Net;
using SoukeyResource;

namespace Soukey.Gather
{
    /// <summary>
    /// 网页文件下载
    /// </summary>
    public class cGatherWeb
    {
        private string m_WorkPath;

        public cGatherWeb(string workPath)
        {
            m_WorkPath = workPath;
        }

        /// <summary>
        /// 下载文件到指定文件名，文件已存在时按处理方式覆盖、重命名为_n或以网址为文件名；返回保存的文件名
        /// </summary>
        public string DownloadFile(string url, string referer, string fileName, cGlobalParas.DownloadFileDealType dealType, string cookie, string rule, bool isWatermark, string watermark, object state)
        {
            string dir = Path.GetDirectoryName(fileName);
            Directory.CreateDirectory(dir);
            if (File.Exists(fileName))
            {
                if (dealType == cGlobalParas.DownloadFileDealType.Rename)
                {
                    string name = Path.GetFileNameWithoutExtension(fileName), ext = Path.GetExtension(fileName);
                    for (int n = 1; File.Exists(fileName); n++)
                        fileName = Path.Combine(dir, name + "_" + n + ext);
                }
                else if (dealType == cGlobalParas.DownloadFileDealType.AppendToEnd)
                {
                    fileName = Path.Combine(dir, new Uri(url).GetComponents(UriComponents.HostAndPort | UriComponents.Path, UriFormat.Unescaped).Replace("/", "_").Replace("\\", "_"));
                }
            }
            using (WebClient client = new WebClient())
            {
                client.Proxy = null;
                if (!string.IsNullOrEmpty(referer))
                    client.Headers[HttpRequestHeader.Referer] = referer;
                if (!string.IsNullOrEmpty(cookie))
                    client.Headers[HttpRequestHeader.Cookie] = cookie;
                client.DownloadFile(url, fileName);
            }
            return fileName;
        }
    }
}
