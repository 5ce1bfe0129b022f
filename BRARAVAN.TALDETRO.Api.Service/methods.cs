/*
 * Gives callers one method per server operation. Each method creates a new operation object and
 * returns its Execute result, so no state carries over between calls. The operations read server
 * and log settings from the shared Config instance, so it must be filled before the first call.
 */
namespace BRARAVAN.TALDETRO.Api.Service
{
    public class methods
    {
        public methods(BRARAVAN.TALDETRO.Api.Service.Classes.Config _config)
        {
        }
        
        public PaymentEnd.PaymentEndResponse paymentEnd(PaymentEnd.PaymentEndRequest _request)
        {
            return new PaymentEnd().Execute(_request);
        }

        public PaymentStart.PaymentStartResponse paymentStart(PaymentStart.PaymentStartRequest _request)
        {
            return new PaymentStart().Execute(_request);
        }

        public PrintTicket.PrintTicketResponse printTicket(PrintTicket.PrintTicketRequest _request)
        {   
            return new PrintTicket().Execute(_request);
        }

        public Reverse.ReverseResponse reverse(Reverse.ReverseRequest _request)
        {   
            return new Reverse().Execute(_request);
        }

        public ValidateCode.ValidateCodeResponse validateCode(ValidateCode.ValidateCodeRequest _request)
        {   
            return new ValidateCode().Execute(_request);
        }
    }
}
