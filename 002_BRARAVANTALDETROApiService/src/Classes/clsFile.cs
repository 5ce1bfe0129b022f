using System;
using System.IO;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    class clsFile
    {
        public static bool writeFile(string _fullFileName, string _fileContent, bool _append = false)
        {
            bool wRet = false;

            try
            {
                StreamWriter wFile;

                // If append is false, or the file does not exist yet, the file is created or
                // truncated. Otherwise the line is added at the end.
                if (!File.Exists(_fullFileName) || _append == false)
                {
                    wFile = File.CreateText(_fullFileName);
                }
                else
                {
                    wFile = File.AppendText(_fullFileName);
                }

                wFile.WriteLine(_fileContent);
                wFile.Close();

                wRet = true;
            }
            catch (Exception ex)
            {
                // On failure this logs and returns false. Through clsLog.log this can call
                // writeFile again.
                clsLog.log(ex.Message);
            }

            return wRet;
        }
    }
}
