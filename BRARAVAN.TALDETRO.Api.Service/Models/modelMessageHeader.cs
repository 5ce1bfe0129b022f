/*
 * Header carried by the request and response classes. The Execute methods copy the request header
 * into a response they build after a failed call.
 */
using System;

namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelMessageHeader
    {
        private int                 _messageId;
        /// <summary>
        /// Newtonsoft writes this DateTime in ISO 8601 form by default.
        /// </summary>
        private DateTime            _datetime;
        private int                 _operatorId;
        private int                 _address;           //indirizzo
        private enums.terminaltype  _terminaltype;
        private enums.devicetype    _devicetype;
        private enums.operStatus    _status;
        /// <summary>
        /// Sent as an ordinary string field in the JSON body.
        /// </summary>
        private string              _securekey;         //applicationkey

        public int messageid { get => _messageId; set => _messageId = value; }
        public DateTime datetime { get => _datetime; set => _datetime = value; }
        public int  operatorid { get => _operatorId; set => _operatorId = value; }
        public int address { get => _address; set => _address = value; }
        /// <summary>
        /// terminaltype, devicetype and status default to 0, which matches none of their named
        /// values, until set.
        /// </summary>
        public enums.terminaltype terminaltype { get => _terminaltype; set => _terminaltype = value; }
        public enums.devicetype devicetype { get => _devicetype; set => _devicetype = value; }
        public enums.operStatus status { get => _status; set => _status = value; }
        public string securekey { get => _securekey; set => _securekey = value; }
    }
}
