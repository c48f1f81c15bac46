using System;
using System.Configuration;
using System.Net;
using System.Threading.Tasks;

namespace YdWordAddIn
{
    internal static class Utility
    {
        /// <summary>
        /// Sends the usage log fields to the log address in the background, so Word never waits on
        /// it; a log that can't be sent is dropped.
        /// </summary>
        public static void SendLog(String fields)
        {
            String url = ConfigurationManager.AppSettings["LogUrl"] + fields;
            Task.Run(() =>
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadString(url);
                    }
                }
                catch (WebException) { }
            });
        }
    }
}
