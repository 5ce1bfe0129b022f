/*
 * Reply data for starting a payment. prevpay and messages start as empty arrays, so a reply that
 * omits them leaves zero-length arrays, not null.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelPayStartData
    {
        private bool _canpay;
        private long _topay;

        public bool canpay { get => _canpay; set => _canpay = value; }
        public long topay { get => _topay; set => _topay = value; }

        public modelPaymentData[] prevpay = new modelPaymentData[0];
        public modelMessages[] messages = new modelMessages[0];
    }
}
