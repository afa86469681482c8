/*
 * Declares integer codes and native entry points that let managed code drive a communications
 * library through connections identified by an integer ConnectID. The codes fall into message
 * kinds, result flags, error numbers, link kinds and serial line settings. The extern methods
 * open, configure, time out and close a connection, and read or write registers on it. Each extern
 * returns an int.
 */
using System;
using System.Runtime.InteropServices;

namespace TeldeVik
{
    /// <summary>
    /// Holds only constants and static extern methods, so it needs no instance.
    /// </summary>
    public class Ctccomm32v2
    {
	    //Constant
	    public const int CT_ASCII=10;
	    public const int CT_REQUEST=20;
	    public const int CT_REPLY=21;
	    public const int CT_ACK=100;
	    public const int CT_NAK=101;
	    public const int CT_RANGE=102;
	    public const int CT_VALUE=104;
	    /// <summary>
	    /// These are typed int, like the return values of the extern methods, so results can be
	    /// compared with them without a cast.
	    /// </summary>
	    public const int FAILURE=0;
	    public const int SUCCESS=1;

	    //Error Codes
	    public const int ERROR_UNKNOWN=255;
	    /// <summary>
	    /// Every error number here fits in one byte, ranging from 16 up to 255 for ERROR_UNKNOWN.
	    /// </summary>
	    public const int ERROR_WIN_TIMER=246;
	    public const int ERROR_NET_TIMEOUT=236;
	    public const int ERROR_NET_NOTREADY=235;
	    public const int ERROR_CT_RANGE=216;
	    public const int ERROR_BAD_CHECKSUM=215;
	    public const int ERROR_BAD_LENGTH=214;
	    public const int ERROR_BAD_RESPONSE=206;
	    public const int ERROR_NOT_CT_PROTOCOL=205;
	    public const int ERROR_UNSUPP_REMOTE_OPER=196;
	    public const int ERROR_UNKNOWN_REM_NODE=195;
	    public const int ERROR_REMOTE_ACCESS=194;
	    public const int ERROR_OBJECT_FILE_NOT_FOUND=186;
	    public const int ERROR_FILE_WRONG_ARCH=185;
	    public const int ERROR_FILE_NOT_OBJECT=184;
	    public const int ERROR_BAD_OBJECT_RECORD=183;
	    public const int ERROR_BAD_OBJECT_LENGTH=182;
	    public const int ERROR_BAD_POSITION=181;
	    public const int ERROR_EOF=180;
	    public const int ERROR_BAD_PORT=179;
	    public const int ERROR_NET_IN_USE=178;
	    public const int ERROR_SERIAL_TIMEOUT=170;
	    public const int ERROR_WARNING=169;
	    public const int ERROR_ILLEGAL_BAUD_RATE=168;
	    public const int ERROR_ILLEGAL_PARITY_SETTING=167;
	    public const int ERROR_ILLEGAL_WORD_LENGTH=166;
	    public const int ERROR_ILLEGAL_STOP_BITS=16;
	    public const int ERROR_ERROR=160;
	    public const int ERROR_PORT_NOT_FOUND =159;
	    public const int ERROR_PORT_IN_USE =158;

        //configure comm port constant
	    public const int NO_PORT=0;
	    /// <summary>
	    /// Link kinds are numbered from NO_PORT = 0 and typed int, matching the int CommPort
	    /// parameter of CtOpenConnection.
	    /// </summary>
	    public const int SERIAL=1;
	    public const int CTCNET=2;
	    public const int CTCUDP=3;
	    public const int CTCTCP=4;
	    /// <summary>
	    /// Parity codes are Byte so they can be passed as the byte Parity argument of
	    /// CtInitConnection without a cast.
	    /// </summary>
	    public const Byte NO_PARITY=0;
	    public const Byte ODD_PARITY=1;
	    public const Byte EVEN_PARITY=2;
	    public const Byte MARK_PARITY=3;
	    public const Byte SPACE_PARITY=4;
	    /// <summary>
	    /// Data bit codes equal the bit count they name, from 4 through 8.
	    /// </summary>
	    public const Byte FOUR_DATA_BITS=4;
	    public const Byte FIVE_DATA_BITS=5;
	    public const Byte SIX_DATA_BITS=6;
	    public const Byte SEVEN_DATA_BITS=7;
	    public const Byte EIGHT_DATA_BITS=8;
	    /// <summary>
	    /// Stop bit values are codes, not counts: 0 is one stop bit, 1 is one and a half, and 2 is
	    /// two.
	    /// </summary>
	    public const Byte ONE_STOP_BITS=0;
	    public const Byte ONE_FIVE_STOP_BITS=1;
	    public const Byte TWO_STOP_BITS=2;

        //general functions
        [DllImport("Ctccom32v2.dll", EntryPoint = "CtOpenConnection")]
        public static extern int CtOpenConnection(int ConnectID, int CommPort, int Address);

        /// <summary>
        /// Baud rate goes in as int, while parity, data bits and stop bits go in as bytes matching
        /// the Byte constants above.
        /// </summary>
        [DllImport("Ctccom32v2.dll", EntryPoint = "CtInitConnection")]
        public static extern int CtInitConnection(int ConnectID, int BaudRate, byte Parity, byte DataBits, byte StopBits);

        [DllImport("Ctccom32v2.dll", EntryPoint = "CtCloseConnection")]
        public static extern int CtCloseConnection(int ConnectID);

        /// <summary>
        /// The timeout is given in milliseconds as an int.
        /// </summary>
        [DllImport("Ctccom32v2.dll", EntryPoint = "CtSetConnectionTimeout")]
        public static extern int CtSetConnectionTimeout(int ConnectID, int MilliSeconds);

        /// <summary>
        /// Winsock inet_addr turns a dotted IPv4 string into a 32-bit address in network byte
        /// order, returned here as int.
        /// </summary>
        [DllImport("wsock32.dll", EntryPoint = "inet_addr")]
        public static extern int inet_addr(string ipAddress);

        // register IO functions
        [DllImport("Ctccom32v2.dll", EntryPoint = "CtGetRegister")]
        public static extern unsafe int CtGetRegister(int ConnectID, int RegAddress, int* RegValue);

        /// <summary>
        /// The value goes in by value here, whereas CtGetRegister writes its result through an int
        /// pointer and so must be called from unsafe code with a fixed or stack variable.
        /// </summary>
        [DllImport("Ctccom32v2.dll", EntryPoint = "CtPutRegister")]
        public static extern int CtPutRegister(int ConnectID, int RegAddress, int RegValue);
    }
}
