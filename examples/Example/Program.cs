/*
 * Walks one transit code through the service from the command line. It sets the server URL, a
 * 10-second timeout and an INFO log in the working folder on Config, then builds the methods
 * facade. It calls validateCode, paymentStart, paymentEnd, printTicket and reverse in that order
 * on the same transit data, printing each response as JSON. paymentStart must come before
 * paymentEnd, because the payment amounts are copied from its response. Last, it sends a generic
 * event and a payment event through EventDispatcher and prints what each dispatch returns.
 */
using BRARAVAN.TALDETRO.Api.Service;
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using BRARAVAN.TALDETRO.WebServices;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;

namespace Example
{
    /// <summary>
    /// Runs the five operations of BRARAVAN.TALDETRO.Api.Service for one transit code, then
    /// dispatches two events with BRARAVAN.TALDETRO.WebServices.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The server URL and transit code are required, while the plate and vehicle class are
            // optional third and fourth arguments; with fewer than two arguments it prints usage
            // and exits with 1.
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: Example <server url> <transit code> [plate] [vehicle class]");
                return 1;
            }
            // The stopwatch starts before any call, so the time in the payment event covers the
            // whole run.
            Stopwatch watch = Stopwatch.StartNew();
            string code = args[1];

            Config config = new Config().Instance;
            config.general.ServerRestUrl = args[0];
            config.general.RequestTimeout = 10000;
            config.LogParameters.FilePath = Directory.GetCurrentDirectory() + "/";
            config.LogParameters.Type = "INFO";
            methods api = new methods(config);

            // With no third argument the plate is null, and with no fourth the vehicle class is 1;
            // a fourth argument that is not a number makes int.Parse throw.
            modelTransitData transit = new modelTransitData()
            {
                code = code,
                codetype = enums.codetype.BARCODE,
                plate = args.Length > 2 ? args[2] : null,
                vehicleclass = args.Length > 3 ? int.Parse(args[3]) : 1
            };

            // Message ids 1 to 5 number the five calls in the order they are made.
            Print(api.validateCode(new ValidateCode.ValidateCodeRequest() { header = Header(1), transitdata = transit }));

            PaymentStart.PaymentStartResponse start = api.paymentStart(new PaymentStart.PaymentStartRequest() { header = Header(2), transitdata = transit });
            Print(start);

            PaymentEnd.PaymentEndRequest endRequest = new PaymentEnd.PaymentEndRequest() { header = Header(3), transitdata = transit };
            endRequest.paymentdata.date = DateTime.Now;
            endRequest.paymentdata.payresult = enums.payState.PAYOK;
            endRequest.paymentdata.paytype = enums.payType.CASH;
            // All three amounts take the start response's topay, recording an exact cash payment;
            // if paymentStart answers 300, then fullamount, topay and paid are all 300.
            endRequest.paymentdata.fullamount = start.paystartdata.topay;
            endRequest.paymentdata.topay = start.paystartdata.topay;
            endRequest.paymentdata.paid = start.paystartdata.topay;
            PaymentEnd.PaymentEndResponse end = api.paymentEnd(endRequest);
            Print(end);

            Print(api.printTicket(new PrintTicket.PrintTicketRequest() { header = Header(4), transitdata = transit }));
            Print(api.reverse(new Reverse.ReverseRequest() { header = Header(5), transitdata = transit }));

            EventDispatcher dispatcher = new EventDispatcher();
            Console.WriteLine(dispatcher.DispatchGenericEvent(1, "transit " + code + " handled"));
            // The transit code goes out as the event's ticket number and the elapsed seconds as
            // its time.
            Console.WriteLine(dispatcher.DispatchPaymentEvent(end, code, watch.Elapsed.TotalSeconds));
            return 0;
        }

        /// <summary>
        /// Each header is stamped with the current time and the automaticCash terminal type.
        /// </summary>
        private static modelMessageHeader Header(int messageid)
        {
            return new modelMessageHeader() { messageid = messageid, datetime = DateTime.Now, terminaltype = enums.terminaltype.automaticCash };
        }

        private static void Print(object response)
        {
            Console.WriteLine(JsonConvert.SerializeObject(response));
        }
    }
}
