/*
 * Holds the service settings in one shared Config object. Under general are the REST server base
 * URL and the request timeout; under LogParameters are the log folder and the log level name.
 * Logging and HTTP posting read these through Instance, so the values must be set on that shared
 * object before the first call.
 */
using System;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    public sealed class Config
    {
        private static volatile Config instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Instance is not static, so callers write new Config().Instance to reach it. Each get
        /// takes the lock, creates the shared object on first use and returns that same object
        /// afterwards.
        /// </summary>
        public Config Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                        instance = new Config();

                    return instance;
                }
            }
        }

        public clsParGeneral general = new clsParGeneral();
        public clsParLog LogParameters = new clsParLog();

        public class clsParGeneral
        {
            private string serverRestUrl;
            private int requestTimeout;

            public string ServerRestUrl { get => serverRestUrl; set => serverRestUrl = value; }
            public int RequestTimeout { get => requestTimeout; set => requestTimeout = value; }
        }

        public class clsParLog
        {
            private string filePath;
            private string type;

            public string FilePath { get => filePath; set => filePath = value; }
            public string Type { get => type; set => type = value; }
        }
    }
}
