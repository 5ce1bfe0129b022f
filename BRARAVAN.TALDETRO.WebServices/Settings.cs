/*
 * Holds broker credentials and the target exchange, filled by XmlSerializer from the settings file
 * through these public setters.
 */
using System;

namespace BRARAVAN.TALDETRO.WebServices
{
    public class Settings
    {
        public String Username { get; set; }
        public String Password { get; set; }
        public String Hostname { get; set; }
        public Exchange Exchange { get; set; }
    }

    public class Exchange
    {
        public String Name { get; set; }
        public String RoutingKey { get; set; }
    }
}
