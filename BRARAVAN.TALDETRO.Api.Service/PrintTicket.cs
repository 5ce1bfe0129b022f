/*
 * Asks the server for the data to print a ticket for a transit. Execute posts the request to the
 * page "PrintTicket", named after the class, and casts the result back to PrintTicketResponse. A
 * null request yields a default response. A reply that cannot be read yields err_retry with the
 * request header, while printdata keeps its defaults: canprint false and an empty messages array.
 */
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using System;

namespace BRARAVAN.TALDETRO.Api.Service
{
    public class PrintTicket
    {
        public PrintTicketResponse Execute( PrintTicketRequest _request)
        {
            PrintTicketResponse wResp = new PrintTicketResponse();

            try
            {
                if (_request == null)
                {
                    clsLog.log("Request is null", enums.logType.ERROR);

                    return (wResp);
                }

                // The page name comes from GetType().Name, so renaming this class or deriving from
                // it changes the URL.
                wResp = (PrintTicketResponse)clsPostJson.post(this.GetType().Name, _request, wResp);

                // Null means the reply was empty or could not be deserialized as
                // PrintTicketResponse.
                if (wResp == null)
                {
                    wResp = new PrintTicketResponse();
                    wResp.header = _request.header;
                    wResp.result.success = false;
                    wResp.result.errorcode = "err_retry";
                    wResp.result.errormessage = "generic error";

                    clsLog.log("Response is null", enums.logType.ERROR);
                }
            }
            catch (Exception ex)
            {
                clsLog.log(ex.Message, enums.logType.ERROR);
            }

            return (wResp);
        }

        public class PrintTicketRequest
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelTransitData transitdata = new modelTransitData();
        }

        public class PrintTicketResponse
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelMessageResult result = new modelMessageResult();
            public modelPrintData printdata = new modelPrintData(); 
        }
    }
}
