/*
 * Publishes one UTF-8 string to a RabbitMQ exchange, opening a new connection and channel on every
 * call and disposing both once the publish returns.
 */
using System.Text;
using RabbitMQ.Client;

namespace BRARAVAN.TALDETRO.WebServices
{
    internal class RabbitHelper
    {

        internal static void ProduceMessage(string message, string hostname, string username, string password, string exchange, string routingKey)
        {
            // Other connection options such as port and virtual host keep the client library
            // defaults.
            var factory = new ConnectionFactory() { HostName = hostname, UserName = username, Password = password };
            using (var connection = factory.CreateConnection())
            {
                using (var channel = connection.CreateModel())
                {
                    
                    // The properties are left empty, so no content type or delivery mode is set.
                    var properties = channel.CreateBasicProperties();

                    var body = System.Text.Encoding.UTF8.GetBytes(message);
                    channel.BasicPublish(exchange, routingKey, properties, body);
                }
            }
        }

    }
}
