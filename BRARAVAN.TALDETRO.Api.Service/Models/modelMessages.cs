/*
 * One message in a reply, with a code, a text and a type of display or print.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelMessages
    {
        private enums.messageType   _type;
        private string              _code;
        private string              _text;

        public enums.messageType type { get => _type; set => _type = value; }
        public string code { get => _code; set => _code = value; }
        public string text { get => _text; set => _text = value; }
    }
}
