/*
 * Holds card payment details, all as strings. Newtonsoft serializes the public properties, so the
 * JSON keys are pan, authcode, orderid, type, country and expirydate. No format is checked on any
 * of them, such as on expirydate.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelCreditCardData
    {
        private string _pan;                    //pan_circuito
        private string _authcode;               //autorizationCode
        private string _orderid;                //id_ordine
        private string _type;                   //tipo_carta
        private string _country;                //paese
        private string _expirydate;             //scadenza_carta

        public string pan { get => _pan; set => _pan = value; }
        public string authcode { get => _authcode; set => _authcode = value; }
        public string orderid { get => _orderid; set => _orderid = value; }
        public string type { get => _type; set => _type = value; }
        public string country { get => _country; set => _country = value; }
        public string expirydate { get => _expirydate; set => _expirydate = value; }
    }
}
