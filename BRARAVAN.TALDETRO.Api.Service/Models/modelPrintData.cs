/*
 * Reply data for printing a ticket. It holds whether printing is allowed; a code, plate, area and
 * date; and messages, which start as an empty array so an omitted key leaves zero length, not
 * null.
 */
using System;

namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelPrintData
    {
        private bool _canprint;
        private string _code;
        private string _plate;
        private string _area;
        private DateTime _date;

        public bool canprint { get => _canprint; set => _canprint = value; }
        public string code { get => _code; set => _code = value; }
        public string plate { get => _plate; set => _plate = value; }
        public string area { get => _area; set => _area = value; }
        public DateTime date { get => _date; set => _date = value; }

        public modelMessages[] messages = new modelMessages[0];
    }
}
