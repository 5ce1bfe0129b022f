/*
 * Writes one line of text to a file, either replacing the file or appending to it, and reports
 * success as a bool. Failures go to clsLog, which itself writes through this method.
 */
using System;
using System.IO;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    class clsFile
    {
        /// <summary>
        /// Each thread has its own copy of this flag. It is true only while a write failure is
        /// being logged, so a failing log write does not recurse.
        /// </summary>
        [ThreadStatic]
        static bool wLogging;

        public static bool writeFile(string _fullFileName, string _fileContent, bool _append = false)
        {
            bool wRet = false;

            try
            {
                StreamWriter wFile;

                // A missing file is created in either mode; an existing file is truncated unless
                // _append is true.
                if (!File.Exists(_fullFileName) || _append == false)
                {
                    wFile = File.CreateText(_fullFileName);
                }
                else
                {
                    wFile = File.AppendText(_fullFileName);
                }

                using (wFile)
                {
                    wFile.WriteLine(_fileContent);
                }

                wRet = true;
            }
            catch (Exception ex)
            {
                // On failure this logs and returns false. Through clsLog.log this can call
                // writeFile again; a failure there is not logged once more.
                if (!wLogging)
                {
                    wLogging = true;
                    clsLog.log(ex.Message);
                    wLogging = false;
                }
            }

            return wRet;
        }
    }
}
