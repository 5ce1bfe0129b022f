/*
 * Defines the numbered codes used by the request and response models. They cover how a transit was
 * identified, gate commands, device and terminal kinds, discounts, log levels, message targets,
 * operator status, payment outcomes and methods, and ticket kinds.
 */
namespace BRARAVAN.TALDETRO.Api.Service.Models
{
    /// <summary>
    /// By default Newtonsoft writes enums as their numbers, so these explicit values travel in the
    /// JSON. Changing one changes what the server receives, and a field left unset is sent as 0,
    /// which none of these codes use except logType.NONE.
    /// </summary>
    public class enums
    {
        public enum codetype
        {
            BARCODE = 1,
            MIFARE = 2,
            UHF = 3,
            PLATE = 4,
            TELEPASS = 5
        }
        public enum commandType
        {
            open = 1,
            close = 2,
            allout = 3,
            alloutoff = 4,
            closed = 5,
            closedoff = 6
        }
        public enum devicetype
        {
            ADELRW = 10001,
            KPM180 = 10011,
            KPM1802 = 10012,
            ADELBCR = 20001,
            IMAGER = 20002,
            UHF = 20003,
            TELEPASS = 20010,
            XP3BOARD = 50001
        }
        public enum discountType
        { 
            PERCENTAGE = 1, 
            VALUE = 2 
        }
        /// <summary>
        /// These values must stay in increasing order of detail, because clsLog drops a message
        /// whose level is greater than the configured one.
        /// </summary>
        public enum logType
        {
            NONE = 0,
            ERROR = 1,
            INFO = 2,
            DEBUG = 3,
            VERBOSE = 4
        }
        public enum messageType
        {
            display = 1,
            print = 2
        }
        public enum operStatus
        {
            ONLINE = 1,
            OFFLINE = 2
        }
        public enum payState
        {
            PAYOK = 1,
            PAYOKNOCHANGE = 2,
            PAYCANCEL = 3,
            PAYCANCELNOCHANGE = 4
        }
        public enum payType
        {
            CASH = 1,
            CREDITCARD = 2,
            ONLINE = 3
        }
        public enum terminaltype
        {
            entryGate = 1,
            exitGate = 2,
            automaticCash = 3,
            manualCash = 4
        }
        public enum ticketType 
        { 
            OCCASIONAL = 1, 
            SUBSCRIBER = 2, 
            OPERATOR = 3 
        }
    }
}
