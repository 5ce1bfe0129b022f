/*
 * Describes one payment: its id, time, result, method, amounts as long integers, receipt code, and
 * nested discount and card data.
 */
using System;

namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    public class modelPaymentData
    {
        private long                _id;
        private DateTime            _date;              //vehiclepaymentdatetime
        private enums.payState      _payresult;
        private enums.payType       _paytype;  
        private long                _fullamount;        //totalamount;
        private long                _topay;             //vehiclepaid ==> quotapagataveicol
        private long                _paid;              //customerpaid ==> quotapagatacliente
        private long                _change;            //customerchange   ==> rimborsocliente
        private string              _receipt;           //receiptCode

        public long id { get => _id; set => _id = value; }
        public DateTime date { get => _date; set => _date = value; }
        /// <summary>
        /// payresult and paytype default to 0, which matches none of their named values, until set.
        /// </summary>
        public enums.payState payresult { get => _payresult; set => _payresult = value; }
        public enums.payType paytype { get => _paytype; set => _paytype = value; }
        /// <summary>
        /// Amounts are whole numbers; nothing here ties fullamount, topay, paid and change
        /// together, so any such rule must be kept by whoever fills them.
        /// </summary>
        public long fullamount { get => _fullamount; set => _fullamount = value; }
        public long topay { get => _topay; set => _topay = value; }
        public long paid { get => _paid; set => _paid = value; }
        public long change { get => _change; set => _change = value; }
        public string receipt { get => _receipt; set => _receipt = value; }

        /// <summary>
        /// Both nested objects exist from construction, so they are always serialized as objects,
        /// even for a cash payment, with null or default members when unset.
        /// </summary>
        public modelDiscountData discount = new modelDiscountData();
        public modelCreditCardData creditcarddata = new modelCreditCardData();
    }
}
