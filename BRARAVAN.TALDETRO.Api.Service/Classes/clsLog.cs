/*
 * Appends timestamped, levelled lines to a daily log file whose folder comes from Config. A
 * message is written only when its level is at or below the configured level. That level is parsed
 * once from LogParameters.Type and cached, and a missing or unparsable value falls back to INFO.
 * Each line names the calling method and is written through clsFile.writeFile in append mode.
 */
using BRARAVAN.TALDETRO.Api.Service.Models;
using System;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    static class clsLog
    {
        /// <summary>
        /// This stays null until logType is first read. After that, Config is not read again, so
        /// later changes to Type have no effect.
        /// </summary>
        static Nullable<enums.logType> wLogType;

        public static enums.logType logType
        {
            get
            {
                if (wLogType == null)
                {
                    try
                    {
                        Config conf = new Config().Instance;

                        // Enum.Parse here is case-sensitive: "Debug" throws and gives INFO, while
                        // "DEBUG" or "3" give DEBUG.
                        wLogType = (enums.logType)Enum.Parse(typeof(enums.logType), conf.LogParameters.Type);
                    }
                    catch (Exception)
                    {
                        wLogType = enums.logType.INFO;
                    }
                }

                return wLogType.Value;
            }
        }

        public static void log(string _log, enums.logType _error = enums.logType.ERROR)
        {
            // Higher values are more detailed. With the level at INFO (2), ERROR (1) and INFO are
            // written and DEBUG (3) is dropped; NONE (0) passes at every named level.
            if (_error > logType) return;

            string wCallerName = "";

            try
            {
                System.Diagnostics.StackTrace wStackTrace = new System.Diagnostics.StackTrace();
                // Frame 0 is log itself, so frame 1 is the method that called it.
                wCallerName = wStackTrace.GetFrame(1).GetMethod().Name;
            }
            catch (Exception)
            {
            }

            string wPath = new Config().Instance.LogParameters.FilePath;
            // One file per day. FilePath is concatenated directly, so it must end with a
            // separator. For example, a path of C:\logs\ on day 240315 gives
            // C:\logs\240315.BRARAVAN.TALDETRO.Api.Service.log.txt.
            string wFile = wPath + DateTime.Now.ToString("yyMMdd") + ".BRARAVAN.TALDETRO.Api.Service.log.txt";
            string wLog = DateTime.Now.ToString("HH:mm:ss.ffff");

            switch (_error)
            {
                case enums.logType.NONE: wLog += " [LOG] "; break;
                case enums.logType.ERROR: wLog += " [ERROR] "; break;
                case enums.logType.INFO: wLog += " [INFO] "; break;
                case enums.logType.DEBUG: wLog += " [DEBUG] "; break;
                case enums.logType.VERBOSE: wLog += " [VERBOSE] "; break;
                default: wLog += " [???] "; break;
            }

            wLog += wCallerName + " ";
            wLog += _log;

            clsFile.writeFile(wFile, wLog, true);
        }
    }
}
