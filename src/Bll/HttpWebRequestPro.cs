/*
 * Static helpers that make blocking HTTP requests and return the response body decoded as UTF-8.
 * HttpPost sends a string as a form-urlencoded body and follows redirects; any exception is logged
 * and null is returned. HttpGet uses a 15-second timeout and does not follow redirects; its
 * exceptions are rethrown to the caller.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 網路訪問操作類
    /// </summary>
    public class HttpWebRequestPro
    {
        /// <summary>
        /// Http post數據
        /// </summary>
        public static string HttpPost(string url, string postData)
        {
            string html = null;
            HttpWebResponse response = null;
            try
            {
                Encoding myEncoding = Encoding.UTF8;
                // ContentLength has to be the byte count, not the character count. For example,
                // "a=é" is 3 characters but 4 UTF-8 bytes.
                byte[] data = myEncoding.GetBytes(postData);

                HttpWebRequest request = HttpWebRequest.Create(new Uri(url)) as HttpWebRequest;
                request.Method = "POST";
                request.KeepAlive = true;
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                request.AllowAutoRedirect = true;//允許跳轉

                // The body must be written and the stream closed before GetResponse, which
                // completes the request.
                Stream tsm = request.GetRequestStream();
                tsm.Write(data, 0, data.Length);
                tsm.Close();

                // GetResponse throws a WebException for error statuses, so html stays null in that
                // case.
                response = request.GetResponse() as HttpWebResponse;
                if (response != null)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream(), myEncoding);
                    html = reader.ReadToEnd();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
            finally
            {
                response = null;
            }
            // A null result means the request failed and the error has already been logged.
            return html;
        }

        /// <summary>
        /// Http get數據
        /// </summary>
        public static string HttpGet(string url)
        {
            HttpWebRequest request = null;
            string html = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Accept = "*/*";

                //不允許跳轉
                request.AllowAutoRedirect = false;
                //獲取延時間,毫秒為單位
                const int millisecond = 15000;
                // The timeout covers the GetResponse call: 15000 ms is 15 seconds.
                request.Timeout = millisecond;
                WebResponse response = null;
                response = request.GetResponse();
                if (response != null)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    html = reader.ReadToEnd();
                    reader.Close();
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, so callers must handle network errors
                // themselves.
                throw;
            }
            finally
            {
                request = null;
            }
            return html;
        }
    }
}
