/*
 * Loads broker settings from an XML file once at construction and publishes JSON event messages to
 * a RabbitMQ exchange through RabbitHelper. If loading fails, settings stays null and both
 * dispatch methods return false without sending anything. Generic events carry Type 0 with an id
 * and text, while payment events serialize a supplied result object and add ticket number, time
 * and Type 1. Each dispatch returns false when building or sending throws, otherwise true.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Xml.Serialization;

namespace BRARAVAN.TALDETRO.WebServices
{
    public class EventDispatcher 
    {
        private const string DEFAULT_SETTINGS_FILENAME = "rabbitmq_settings.xml";
        /// <summary>
        /// Null means the settings could not be read, and every dispatch checks this first.
        /// </summary>
        private Settings settings = null;

        public EventDispatcher()
        {
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(Settings));
                // The relative name is resolved against the process's current working directory.
                using (FileStream fs = File.OpenRead(DEFAULT_SETTINGS_FILENAME))
                {
                    this.settings = (Settings)reader.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
                // Resetting to null disables dispatching for the lifetime of this instance.
                this.settings = null;
            }
        }

       

        public bool DispatchGenericEvent(int eventID, string message)
        {
            if (this.settings == null)
                return false;

            JObject jsonObj=new JObject();
            try
            {
                // Type 0 marks a generic event; payment events use 1.
                jsonObj.Add("Type", 0);
                jsonObj.Add("Id", eventID);
                jsonObj.Add("Message", message);

                // Each call opens and closes its own broker connection, so a broker outage
                // surfaces here as an exception and a false result.
                RabbitHelper.ProduceMessage(jsonObj.ToString(), this.settings.Hostname, this.settings.Username, this.settings.Password, this.settings.Exchange.Name, this.settings.Exchange.RoutingKey);
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
            return true;
        }

        public bool DispatchPaymentEvent(Object PayInTicketResult,string ticket_number, double tempo)
        {
            if (this.settings == null)
                return false;
            try
            {
                // If the serialized object already has a ticket_number, time or Type property, the
                // Add calls below throw on the duplicate name and the method returns false.
                JObject jsonObj = JObject.FromObject(PayInTicketResult);
                jsonObj.Add("ticket_number", ticket_number);
                jsonObj.Add("time", tempo);
                jsonObj.Add("Type", 1);

                RabbitHelper.ProduceMessage(jsonObj.ToString(), this.settings.Hostname, this.settings.Username, this.settings.Password, this.settings.Exchange.Name, this.settings.Exchange.RoutingKey);
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
            return true;
        }

        private static void HandleException(Exception ex)
        {
            string message = String.Format("BRARAVAN.TALDETRO.WebServices.EventDispatcherHelper: EXCEPTION {0} FROM {1}", ex.Message, ex.StackTrace);
            for (Exception iex = ex.InnerException; iex != null; iex = iex.InnerException)
            {
                message = string.Format("{0}{1}INNER EXCEPTION: {2} FROM {3}", message, Environment.NewLine, iex.Message, iex.StackTrace);
            }
        }

    }

}
