// Part of the stand-in for the device SDK (see ESCPOSPrinter.cs): the constants that the
// Form1 files name, with the values that their numeric calls use.
namespace com.citizen.sdk
{
    public enum ResultCodes
    {
        SUCCESS = 0, ERR_CONNECTED = 1001, ERR_NOT_CONNECTED = 1002, ERR_CONNECT = 1003,
        ERR_PARAM = 1101, ERR_OFFLINE = 1102, ERR_NO_FILE = 1103, ERR_FAILURE = 1104,
        ERR_NO_RESPONSE = 1105, ERR_NO_TARGET = 1106, ERR_COVER_OPEN = 1201, ERR_PAPER_OUT = 1202,
        ERR_UNSUPPORTED = 1203,
    }

    public enum ActionTypes { NORMAL = 11, DOUBLE = 12 }
    public enum PrinterFonts { FONT_A = 0 }
    public enum Alignment { LEFT = 0, CENTER = 8 }
    public enum PrinterStyle { NONE = 0, UNDERLINED = 16 }
    public enum BarCodeType { UPCA = 101, JAN13 = 106, CODABAR = 108, CODE39 = 109, CODE128 = 111 }
    public enum HRIPosition { BELOW = 2 }
    public enum Width { WIDTH_6 = 6 }
    public enum ECC { ECC_49 = 49 }
    public enum Cutting { FULL_CUT = -4 }
    public enum StatusUpdate { STAT_ONLINE = 2001, STAT_OFFLINE = 2002 }
    public enum PrinterStatusBits { STATUS_NORMAL = 0, STATUS_COVER_OPEN = 1, STATUS_RECEIPT_EMPTY = 2, STATUS_OFF_LINE = 4 }

    /// <summary>One printer found by a search; which fields are set depends on the interface.</summary>
    public class CitizenPrinterInfo
    {
        public string ipAddress;
        public string macAddress;
        public string deviceName;
        public string printerModel;
        public string bdAddress;
    }
}
