/*
 * Identifies the transit a request refers to: the code read, which kind of code it is, the vehicle
 * class number and the plate. codetype is 0 until set, which matches no named value.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelTransitData
    {
        private string           _code;                 //ticket,targa o codice transito
        private enums.codetype   _codetype;
        private int              _vehicleclass;
        private string           _plate;                //targa

        public string code { get => _code; set => _code = value; }
        public enums.codetype codetype { get => _codetype; set => _codetype = value; }
        public int vehicleclass { get => _vehicleclass; set => _vehicleclass = value; }
        public string plate { get => _plate; set => _plate = value; }
    }
}
