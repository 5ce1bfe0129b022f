/*
 * Sends a request object as JSON in an HTTP POST and turns the reply back into an object. The
 * object overload builds the URL from ServerRestUrl plus a page name and serializes the request.
 * It then calls the string overload for the transfer and deserializes the reply text as the
 * runtime type of _response. The string overload returns the raw body, or whatever was read before
 * a failure.
 */
using BRARAVAN.TALDETRO.Api.Service.Models;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    static class clsPostJson
    {
        /// <summary>
        /// _response is used only for its type; none of its content reaches the result. The result
        /// is null when deserialization throws, and the failure is logged together with the raw
        /// reply text.
        /// </summary>
        public static object post(string _page, object _request, object _response)
        {
            object wReturn = null;

            // The page name is appended with no separator, so ServerRestUrl must end in "/" for
            // the page to form its own path segment.
            string wUrl = new Config().Instance.general.ServerRestUrl + _page;
            string wJSON_request = JsonConvert.SerializeObject(_request);

            string wJSON_response = post(wUrl, wJSON_request);

            try
            {
                wReturn = JsonConvert.DeserializeObject(wJSON_response, _response.GetType());
            }
            catch (Exception ex)
            {
                string wLogMessage = "fail to convert json data: data=(" + wJSON_response + ") err=(" + ex.Message + ")";
                clsLog.log(wLogMessage);
            }

            return (wReturn);
        }
        public static string post(string _url, string _strJson)
        {
            string wResp = "";

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
                request.Method = "POST";
                var bytes = Encoding.UTF8.GetBytes(_strJson);
                request.ContentLength = bytes.Length;
                request.ContentType = "application/json; charset=utf-8";
                // HttpWebRequest.Timeout is in milliseconds.
                request.Timeout = new Config().Instance.general.RequestTimeout;

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                    var reader = new StreamReader(stream, encode);

                    // The body is read up to 256 characters at a time. Each chunk is echoed to the
                    // console and appended to wResp until Read returns 0.
                    char[] readBuff = new char[256 + 1];
                    int count = reader.Read(readBuff, 0, 256);
                    while (count > 0)
                    {
                        String outputData = new String(readBuff, 0, count);
                        Console.Write(outputData);
                        wResp += outputData;
                        count = reader.Read(readBuff, 0, 256);
                    }
                    Console.WriteLine("");

                    reader.Close();

                    response.Close();
                }

                return wResp;
            }
            catch (Exception ex)
            {
                clsLog.log(ex.Message);
                return wResp;
            }
        }
    }
}
