/*
 * Sends the end of a payment to the server and returns its reply. Execute posts the request to a
 * page named after this class and casts the result back to PaymentEndResponse. A null request
 * yields a default response. A reply that cannot be read yields a failed result with err_retry
 * that echoes the request header.
 */
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using System;

namespace BRARAVAN.TALDETRO.Api.Service
{
    public class PaymentEnd
    {
        public PaymentEndResponse Execute(PaymentEndRequest _request)
        {
            PaymentEndResponse wResp = new PaymentEndResponse();

            try
            {
                if (_request == null)
                {
                    clsLog.log("Request is null", enums.logType.ERROR);

                    return (wResp);
                }

                // GetType().Name gives "PaymentEnd" as the page name, so renaming this class or
                // deriving from it changes the URL that is called.
                wResp = (PaymentEndResponse)clsPostJson.post(this.GetType().Name, _request, wResp);

                // post returns null when the reply is empty or its JSON does not fit this type.
                if (wResp == null)
                {
                    wResp = new PaymentEndResponse();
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

        public class PaymentEndRequest
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelTransitData transitdata = new modelTransitData();
            public modelPaymentData paymentdata= new modelPaymentData();
        }

        public class PaymentEndResponse
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelMessageResult result = new modelMessageResult();
        }
    }
}
