/*
 * Sends a reverse request for an authentication through clsPostJson.post and returns the typed
 * reply. A null request, a null reply or any exception is logged through clsLog and never thrown,
 * so callers always get a non-null ReverseResponse.
 */
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using static BRARAVAN.TALDETRO.Api.Service.Models.enums;
using System;

namespace BRARAVAN.TALDETRO.Api.Service
{
    public class Reverse
    {
        /// <summary>
        /// Metodo por el usuario para cancelar una autenticacion
        /// </summary>
        public ReverseResponse Execute(ReverseRequest _request)
        {
            ReverseResponse response = new ReverseResponse();
            try
            {
                if (_request == null)
                {
                    clsLog.log("Request is null", logType.ERROR);
                    return response;
                }

                // GetType().Name passes "Reverse" here, or a subclass's name if derived. If post
                // throws or returns a non-ReverseResponse object, the catch returns the default
                // response built above.
                response = (ReverseResponse)clsPostJson.post(this.GetType().Name, _request, response);
                if (response == null)
                {
                    response = new ReverseResponse();
                    // Gives the fallback reply the request's header object.
                    response.header = _request.header;
                    // Unlike the null-request path, which returns an untouched default, this path
                    // fills result with the err_retry code and a generic message.
                    response.result.success = false;
                    response.result.errorcode = "err_retry";
                    response.result.errormessage = "generic error";
                    clsLog.log("Response is null", logType.ERROR);
                }
            }
            catch (Exception ex)
            {
                clsLog.log(ex.Message, logType.ERROR);
            }

            return response;
        }

        /// <summary>
        /// Payload given to post. Both fields start non-null after construction.
        /// </summary>
        public class ReverseRequest
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelTransitData transitdata = new modelTransitData();
        }

        public class ReverseResponse
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelMessageResult result = new modelMessageResult();
        }
    }
}
