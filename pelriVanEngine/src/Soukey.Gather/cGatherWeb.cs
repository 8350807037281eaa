/*
 * Downloads one address to a file through WebClient. It creates the target folder, lets
 * conBrowser.ResolveFileName choose the final name, and sends the referer and cookie headers when
 * they are given. The client is disposed in every case, and download errors reach the caller.
 */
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
        public cGatherWeb(string workPath)
        {
        }

        /// <summary>
        /// 下载文件到指定文件名，文件已存在时按处理方式命名（conBrowser.ResolveFileName）；返回保存的文件名
        /// </summary>
        public string DownloadFile(string url, string referer, string fileName, cGlobalParas.DownloadFileDealType dealType, string cookie, string rule, bool isWatermark, string watermark, object state)
        {
            // fileName must include a folder: for a bare name, GetDirectoryName returns an empty
            // string, which CreateDirectory rejects.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            fileName = pelriVanEngine.Control.conBrowser.ResolveFileName(fileName, dealType, url);
            WebClient client = new WebClient();
            client.Proxy = null;
            if (!string.IsNullOrEmpty(referer))
                client.Headers[HttpRequestHeader.Referer] = referer;
            if (!string.IsNullOrEmpty(cookie))
                client.Headers[HttpRequestHeader.Cookie] = cookie;
            try
            {
                client.DownloadFile(url, fileName);
            }
            finally
            {
                client.Dispose();
            }
            // The returned name may differ from the one requested, since ResolveFileName can
            // rename the file.
            return fileName;
        }
    }
}
