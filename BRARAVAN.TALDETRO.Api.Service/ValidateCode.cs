/*
 * Posts a code-validation request through clsPostJson.post and casts the result to
 * ValidateCodeResponse. Failures are logged with clsLog and never rethrown. A null request returns
 * a fresh default response, and a null reply returns one marked err_retry. An exception returns
 * whatever response held at that point.
 */
using BRARAVAN.TALDETRO.Api.Service.Classes;
using BRARAVAN.TALDETRO.Api.Service.Models;
using static BRARAVAN.TALDETRO.Api.Service.Models.enums;
using System;

namespace BRARAVAN.TALDETRO.Api.Service
{
    public class ValidateCode
    {
        public ValidateCodeResponse Execute(ValidateCodeRequest _request)
        {
            ValidateCodeResponse response = new ValidateCodeResponse();
            try
            {
                if (_request == null)
                {
                    clsLog.log("Request is null", logType.ERROR);
                    return response;
                }

                // A failed cast or a throwing post leaves response as the default object created
                // before the try.
                response = (ValidateCodeResponse)clsPostJson.post(this.GetType().Name, _request, response);
                if (response == null) {
                    response = new ValidateCodeResponse();
                    // The error reply carries the request's own header object.
                    response.header = _request.header;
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

        public class ValidateCodeRequest 
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelTransitData transitdata = new modelTransitData();
        }

        public class ValidateCodeResponse
        {
            public modelMessageHeader header = new modelMessageHeader();
            public modelMessageResult result = new modelMessageResult();
            /// <summary>
            /// On both fallback paths this keeps its default-constructed value.
            /// </summary>
            public modelValidateData validatedata = new modelValidateData();
        }
    }
}
