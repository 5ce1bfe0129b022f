/*
 * Gives the application's base directory and normalizes a folder path so it ends in one backslash,
 * creating the folder when it does not exist.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BRARAVAN.TALDETRO.Api.Service.Classes
{
    class clsPath
    {
        public string AppPath()
        {
            try
            {
                return (AppDomain.CurrentDomain.BaseDirectory);
            }
            catch (Exception ex)
            {
                clsLog.log(ex.Message);
                return ("");
            }
        }
        /// <summary>
        /// Returns "" for blank input, or when the folder still does not exist after the attempt to
        /// create it. Other exceptions are logged, and the path as normalized so far is returned.
        /// For example, " C:\data " becomes C:\data\, and that folder is created if missing.
        /// </summary>
        public string CheckPath(string wPath)
        {
            string wRet = wPath.Trim();
            if (wRet == "") return (wRet);

            try
            {
                if (wRet.Substring(wRet.Length - 1) != @"\") wRet = wRet + @"\";

                // Collapses doubled backslashes, including one that the line above can create.
                // A leading \\ of a UNC path is kept.
                wRet = (wRet.StartsWith(@"\\") ? @"\" : "") + wRet.Replace(@"\\", @"\");

                if (!System.IO.Directory.Exists(wRet))
                {
                    try
                    {
                        // A failure to create is ignored here; the existence check below turns it
                        // into an empty result.
                        System.IO.Directory.CreateDirectory(wRet);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (!System.IO.Directory.Exists(wRet))
                {
                    return ("");
                }
            }
            catch (Exception ex)
            {
                clsLog.log(ex.Message);
            }
            return (wRet);
        }
    }
}
