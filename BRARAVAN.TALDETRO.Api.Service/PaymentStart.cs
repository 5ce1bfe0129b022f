/*
 * Asks the server to start a payment for a transit and returns whether payment is allowed and the
 * amount due. Execute posts the request to the page "PaymentStart", named after the class, and
 * casts the result back to PaymentStartResponse. A null request yields a default response. A reply
 * that cannot be read yields err_retry with the request header, and paystartdata is left at its
 * defaults: canpay false, topay 0.
 */
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using System;

namespace BRARAVAN.TALDETRO.Api.Service
{
    public class PaymentStart
    {
        public PaymentStartResponse Execute(PaymentStartRequest _request)
        {
            PaymentStartResponse wResp = new PaymentStartResponse();

            try
            {
                if (_request == null)
                {
                    clsLog.log("Request is null", enums.logType.ERROR);

                    return (wResp);
                }

                // The page name comes from GetType().Name, so renaming this class or deriving from
                // it changes the URL.
                wResp = (PaymentStartResponse)clsPostJson.post(this.GetType().Name, _request, wResp);

                // Null means the reply was empty or could not be deserialized as
                // PaymentStartResponse.
                if (wResp == null)
                {
                    wResp = new PaymentStartResponse();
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

        public class PaymentStartRequest
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelTransitData transitdata = new modelTransitData();
        }

        public class PaymentStartResponse
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelMessageResult result = new modelMessageResult();
            public modelPayStartData paystartdata = new modelPayStartData();
        }
    }
}
