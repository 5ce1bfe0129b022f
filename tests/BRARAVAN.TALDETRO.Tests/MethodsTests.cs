using BRARAVAN.TALDETRO.Api.Service;
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace BRARAVAN.TALDETRO.Tests
{
    /// <summary>
    /// Calls the methods facade as a caller does, against the stand-in central server started in
    /// this process on a free loopback port. The shared settings are set once for the class, as
    /// clsLog reads the log level only once.
    /// </summary>
    public class MethodsTests
    {
        /// <summary>
        /// The URL ends in a slash, as HttpListener prefixes must.
        /// </summary>
        private static readonly string serverUrl = "http://127.0.0.1:" + FreePort() + "/";
        /// <summary>
        /// A GUID keeps each run's logs apart; the trailing slash matters because the log file name
        /// is joined to this path by plain concatenation.
        /// </summary>
        private static readonly string logPath = Path.Combine(Path.GetTempPath(), "BRARAVAN.TALDETRO.Tests." + Guid.NewGuid()) + "/";
        private static readonly methods api;

        static MethodsTests()
        {
            Stubs.RestServer.Start(serverUrl);
            Directory.CreateDirectory(logPath);

            Config config = new Config().Instance;
            config.general.ServerRestUrl = serverUrl;
            config.general.RequestTimeout = 10000;
            config.LogParameters.FilePath = logPath;
            config.LogParameters.Type = "INFO";
            api = new methods(config);
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped at once so the port
            // can be handed to another listener.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static modelTransitData Transit(string code, string plate = null, int vehicleclass = 0)
        {
            return new modelTransitData() { code = code, codetype = enums.codetype.BARCODE, plate = plate, vehicleclass = vehicleclass };
        }

        [Fact]
        public void ValidateCodeEchoesHeaderAndCode()
        {
            ValidateCode.ValidateCodeRequest request = new ValidateCode.ValidateCodeRequest() { transitdata = Transit("V-1") };
            request.header.messageid = 11;

            ValidateCode.ValidateCodeResponse response = api.validateCode(request);

            Assert.Equal(11, response.header.messageid);
            Assert.True(response.result.success);
            Assert.Equal("V-1", response.validatedata.code);
        }

        [Fact]
        public void PrintTicketEchoesHeaderCodeAndPlate()
        {
            PrintTicket.PrintTicketRequest request = new PrintTicket.PrintTicketRequest() { transitdata = Transit("P-1", "AB123CD") };
            request.header.messageid = 12;

            PrintTicket.PrintTicketResponse response = api.printTicket(request);

            Assert.Equal(12, response.header.messageid);
            Assert.True(response.result.success);
            Assert.Equal("P-1", response.printdata.code);
            Assert.Equal("AB123CD", response.printdata.plate);
        }

        [Fact]
        public void PaymentStartAnswersTheAmountForTheVehicleClass()
        {
            PaymentStart.PaymentStartRequest request = new PaymentStart.PaymentStartRequest() { transitdata = Transit("S-1", vehicleclass: 3) };
            request.header.messageid = 13;

            PaymentStart.PaymentStartResponse response = api.paymentStart(request);

            Assert.Equal(13, response.header.messageid);
            Assert.True(response.result.success);
            Assert.Equal(300, response.paystartdata.topay);
        }

        [Fact]
        public void PaymentEndEchoesHeader()
        {
            PaymentEnd.PaymentEndRequest request = new PaymentEnd.PaymentEndRequest() { transitdata = Transit("E-1") };
            request.header.messageid = 14;
            request.paymentdata.topay = 300;

            PaymentEnd.PaymentEndResponse response = api.paymentEnd(request);

            Assert.Equal(14, response.header.messageid);
            Assert.True(response.result.success);
        }

        [Fact]
        public void ReverseEchoesHeader()
        {
            Reverse.ReverseRequest request = new Reverse.ReverseRequest() { transitdata = Transit("R-1") };
            request.header.messageid = 15;

            Reverse.ReverseResponse response = api.reverse(request);

            Assert.Equal(15, response.header.messageid);
            Assert.True(response.result.success);
        }

        [Fact]
        public void NullRequestFailsWithoutErrorCodeAndIsLogged()
        {
            // A null request gives back a failed response with no error code rather than throwing.
            PaymentEnd.PaymentEndResponse response = api.paymentEnd(null);

            Assert.False(response.result.success);
            Assert.Null(response.result.errorcode);
            // The log file name is the current date as yyMMdd followed by a fixed suffix, inside
            // the configured folder.
            string logFile = logPath + DateTime.Now.ToString("yyMMdd") + ".BRARAVAN.TALDETRO.Api.Service.log.txt";
            Assert.Contains("[ERROR] Execute Request is null", File.ReadAllText(logFile));
        }

        [Fact]
        public void MissingLogFolderDoesNotStopTheCall()
        {
            Config config = new Config().Instance;
            // The folder does not exist, yet the call must still return a failed response instead
            // of throwing on the log write.
            config.LogParameters.FilePath = logPath + "missing/";
            try
            {
                PaymentEnd.PaymentEndResponse response = api.paymentEnd(null);

                Assert.False(response.result.success);
            }
            finally
            {
                // Restored in finally so later tests log to the real folder even if an assertion
                // fails.
                config.LogParameters.FilePath = logPath;
            }
        }

        [Fact]
        public void ServerThatIsNotThereGivesRetryWithTheRequestHeader()
        {
            ValidateCode.ValidateCodeRequest request = new ValidateCode.ValidateCodeRequest() { transitdata = Transit("V-2") };
            Config config = new Config().Instance;
            // A newly chosen free port has no listener, so the call cannot connect.
            config.general.ServerRestUrl = "http://127.0.0.1:" + FreePort() + "/";
            try
            {
                ValidateCode.ValidateCodeResponse response = api.validateCode(request);

                Assert.False(response.result.success);
                Assert.Equal("err_retry", response.result.errorcode);
                Assert.Equal("generic error", response.result.errormessage);
                // On a failed connection the response carries err_retry and "generic error", and
                // it reuses the request's own header object instead of a copy.
                Assert.Same(request.header, response.header);
            }
            finally
            {
                // The working server URL is put back whether or not the assertions pass.
                config.general.ServerRestUrl = serverUrl;
            }
        }
    }
}
