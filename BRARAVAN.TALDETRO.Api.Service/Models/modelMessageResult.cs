/*
 * Outcome of a call: a success flag plus an error code and text. After a failed call, the Execute
 * methods set err_retry and "generic error".
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelMessageResult
    {
        private bool   _success;
        private string _errorcode;
        private string _errormessage;

        public bool success { get => _success; set => _success = value; }
        public string errorcode { get => _errorcode; set => _errorcode = value; }
        public string errormessage { get => _errormessage; set => _errormessage = value; }
    }
}
