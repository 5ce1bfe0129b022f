/*
 * Reply data for a code check: whether passage is allowed, the code, and messages, which start as
 * an empty array.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelValidateData
    {
        private bool _canpass;
        private string _code;

        public bool canpass { get => _canpass; set => _canpass = value; }
        public string code { get => _code; set => _code = value; }

        public modelMessages[] messages = new modelMessages[0];
    }
}
