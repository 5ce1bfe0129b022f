/*
 * Checks that EventDispatcher messages reach a live RabbitMQ broker. Each test instance reads
 * rabbitmq_settings.xml, opens its own connection and binds a fresh server-named queue to the
 * configured exchange and routing key. This lets it see copies of what the dispatcher publishes
 * there. Receive polls that queue for the next message. The tests check the generic event's exact
 * JSON, the payment event's fields, and a false return when the payment result already has a
 * ticket_number.
 */
using BRARAVAN.TALDETRO.Api.Service;
using BRARAVAN.TALDETRO.WebServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RabbitMQ.Client;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Xunit;

namespace BRARAVAN.TALDETRO.Tests
{
    /// <summary>
    /// Runs against the real broker that .ci/run starts. Each test binds a queue of its own to the
    /// exchange and routing key of the shipped rabbitmq_settings.xml.
    /// </summary>
    public class EventDispatcherTests : IDisposable
    {
        private readonly IConnection connection;
        private readonly IModel channel;
        private readonly string queue;

        public EventDispatcherTests()
        {
            Settings settings;
            // The settings file is read from the working directory and deserialized into Settings,
            // the same file the dispatcher is configured from.
            using (FileStream fs = File.OpenRead("rabbitmq_settings.xml"))
            {
                settings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(fs);
            }
            var factory = new ConnectionFactory() { HostName = settings.Hostname, UserName = settings.Username, Password = settings.Password };
            connection = factory.CreateConnection();
            channel = connection.CreateModel();
            // The parameterless QueueDeclare makes a server-named, exclusive, auto-deleting queue,
            // so tests never share a queue and each one goes away with its connection.
            queue = channel.QueueDeclare().QueueName;
            // The bind must happen before the dispatch, or the message is routed without reaching
            // this queue.
            channel.QueueBind(queue, settings.Exchange.Name, settings.Exchange.RoutingKey);
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        private JObject Receive()
        {
            // Up to 50 tries, 100 ms apart, gives about five seconds; BasicGet with auto-ack
            // removes the message, and null comes back if nothing arrives.
            for (int i = 0; i < 50; i++)
            {
                BasicGetResult message = channel.BasicGet(queue, true);
                if (message != null)
                    return JObject.Parse(Encoding.UTF8.GetString(message.Body.ToArray()));
                Thread.Sleep(100);
            }
            return null;
        }

        [Fact]
        public void GenericEventReachesTheQueue()
        {
            Assert.True(new EventDispatcher().DispatchGenericEvent(7, "transit ABC"));

            // Type 0 marks the generic event; the ?. turns a missing message into a failed
            // comparison with null rather than an exception.
            Assert.Equal("{\"Type\":0,\"Id\":7,\"Message\":\"transit ABC\"}", Receive()?.ToString(Formatting.None));
        }

        [Fact]
        public void PaymentEventCarriesTheResultWithTicketTimeAndType()
        {
            PaymentEnd.PaymentEndResponse response = new PaymentEnd.PaymentEndResponse();
            response.header.messageid = 42;
            response.result.success = true;

            Assert.True(new EventDispatcher().DispatchPaymentEvent(response, "T-1", 1.5));

            JObject message = Receive();
            Assert.NotNull(message);
            Assert.Equal(42, (int)message["header"]["messageid"]);
            Assert.True((bool)message["result"]["success"]);
            Assert.Equal("T-1", (string)message["ticket_number"]);
            Assert.Equal(1.5, (double)message["time"]);
            // Type 1 marks a payment event, against 0 for a generic one.
            Assert.Equal(1, (int)message["Type"]);
        }

        [Fact]
        public void PaymentResultThatHasItsOwnTicketNumberGivesFalse()
        {
            // The result object already has its own ticket_number, so the dispatcher returns false
            // instead of adding the ticket number.
            Assert.False(new EventDispatcher().DispatchPaymentEvent(new { ticket_number = "T-0" }, "T-1", 1.5));
        }
    }
}
