/*
 * Holds Win32 numeric identifiers as named integers: window message numbers (WM_), the key-state
 * bit flags carried in the wParam of mouse messages (MK_), and the command codes carried in the
 * wParam of WM_SYSCOMMAND (SC_). The WM_ and MK_ values are static fields, not constants, so they
 * cannot be case labels in a switch and must be compared with if statements. The SC_ values are
 * const and can be case labels.
 */
namespace CashierNew.application.app.utils
{
    class MsgWparam
    {
        /*
		  * WParam Messages
		  */

        public static int WM_KEYDOWN = 0x0100;
        /// <summary>
        /// Keyboard messages run from 0x0100 to 0x0107. The SYS variants arrive for F10, for keys
        /// pressed while Alt is held, and when no window has keyboard focus, so handling only
        /// WM_KEYDOWN misses Alt combinations.
        /// </summary>
        public static int WM_KEYUP = 0x0101;
        public static int WM_CHAR = 0x0102;
        public static int WM_DEADCHAR = 0x0103;
        public static int WM_SYSKEYDOWN = 0x0104;
        public static int WM_SYSKEYUP = 0x0105;
        public static int WM_SYSCHAR = 0x0106;
        public static int WM_SYSDEADCHAR = 0x0107;
        public static int WM_INITDIALOG = 0x0110;
        public static int WM_COMMAND = 0x0111;
        public static int WM_SYSCOMMAND = 0x0112;
        public static int WM_TIMER = 0x0113;
        public static int WM_HSCROLL = 0x0114;
        public static int WM_VSCROLL = 0x0115;
        public static int WM_INITMENU = 0x0116;
        public static int WM_INITMENUPOPUP = 0x0117;
        public static int WM_MENUSELECT = 0x011F;
        public static int WM_MENUCHAR = 0x0120;
        public static int WM_ENTERIDLE = 0x0121;

        /// <summary>
        /// The WM_CTLCOLOR group is sent to a parent before a child control paints. In Win32 the
        /// wParam is the control's device context, and the handler returns a brush handle for the
        /// background.
        /// </summary>
        public static int WM_CTLCOLORMSGBOX = 0x0132;
        public static int WM_CTLCOLOREDIT = 0x0133;
        public static int WM_CTLCOLORLISTBOX = 0x0134;
        public static int WM_CTLCOLORBTN = 0x0135;
        public static int WM_CTLCOLORDLG = 0x0136;
        public static int WM_CTLCOLORSCROLLBAR = 0x0137;
        public static int WM_CTLCOLORSTATIC = 0x0138;

        /// <summary>
        /// Wheel rotation is the signed high word of wParam, in multiples of 120 per notch. The low
        /// word holds MK_ flags, and lParam holds screen coordinates.
        /// </summary>
        public static int WM_MOUSEWHEEL = 0x020a;

        public static int WM_MBUTTONDBLCLK = 0x0209;
        public static int WM_MBUTTONUP = 0x0208;
        /// <summary>
        /// Client-area mouse messages run from 0x0200 to 0x0209 and are listed here out of numeric
        /// order. Their lParam holds the cursor position relative to the client area.
        /// </summary>
        public static int WM_MOUSEMOVE = 0x0200;
        public static int WM_LBUTTONDOWN = 0x0201;
        public static int WM_LBUTTONUP = 0x0202;
        public static int WM_LBUTTONDBLCLK = 0x0203;
        public static int WM_RBUTTONDOWN = 0x0204;
        public static int WM_RBUTTONUP = 0x0205;
        public static int WM_RBUTTONDBLCLK = 0x0206;
        public static int WM_MBUTTONDOWN = 0x0207;
        /// <summary>
        /// WM_USER is the first number Win32 leaves free for private messages within one window
        /// class, so custom messages are written as WM_USER plus an offset.
        /// </summary>
        public static int WM_USER = 0x0400;

        /// <summary>
        /// MK_ values are single bits that combine, so test one with (wParam &amp; MK_SHIFT) != 0
        /// rather than with equality. For example, 0x0009 means the left button is down with
        /// Control held.
        /// </summary>
        public static int MK_LBUTTON = 0x0001;
        public static int MK_RBUTTON = 0x0002;
        public static int MK_SHIFT = 0x0004;
        public static int MK_CONTROL = 0x0008;
        public static int MK_MBUTTON = 0x0010;
        public static int MK_XBUTTON1 = 0x0020;
        public static int MK_XBUTTON2 = 0x0040;
        /*
         * Window Messages
        */

        public static int WM_CREATE = 0x0001;
        public static int WM_DESTROY = 0x0002;
        public static int WM_MOVE = 0x0003;
        public static int WM_SIZE = 0x0005;

        public static int WM_ACTIVATE = 0x0006;

        public static int WM_SETFOCUS = 0x0007;
        public static int WM_KILLFOCUS = 0x0008;
        public static int WM_ENABLE = 0x000a;
        public static int WM_SETREDRAW = 0x000b;
        public static int WM_SETTEXT = 0x000c;
        public static int WM_GETTEXT = 0x000d;
        public static int WM_GETTEXTLENGTH = 0x000e;
        public static int WM_PAINT = 0x000f;
        public static int WM_CLOSE = 0x0010;

        public static int WM_QUERYENDSESSION = 0x0011;
        /// <summary>
        /// WM_QUIT never reaches a window procedure. It makes GetMessage return zero, which ends
        /// the message loop.
        /// </summary>
        public static int WM_QUIT = 0x0012;
        public static int WM_QUERYOPEN = 0x0013;
        public static int WM_ERASEBKGND = 0x0014;
        public static int WM_SYSCOLORCHANGE = 0x0015;
        public static int WM_ENDSESSION = 0x0016;

        public static int WM_SHOWWINDOW = 0x0018;

        public static int WM_ACTIVATEAPP = 0x001C;
        public static int WM_FONTCHANGE = 0x001D;
        public static int WM_TIMECHANGE = 0x001E;
        public static int WM_CANCELMODE = 0x001F;
        public static int WM_SETCURSOR = 0x0020;
        public static int WM_MOUSEACTIVATE = 0x0021;
        public static int WM_CHILDACTIVATE = 0x0022;
        public static int WM_QUEUESYNC = 0x0023;
        public static int WM_GETMINMAXINFO = 0x0024;
        public static int WM_PAINTICON = 0x0026;
        public static int WM_ICONERASEBKGND = 0x0027;
        public static int WM_NEXTDLGCTL = 0x0028;
        public static int WM_SPOOLERSTATUS = 0x002A;
        public static int WM_DRAWITEM = 0x002B;
        public static int WM_MEASUREITEM = 0x002C;
        public static int WM_VKEYTOITEM = 0x002E;
        public static int WM_CHARTOITEM = 0x002F;
        public static int WM_SETFONT = 0x0030;
        public static int WM_GETFONT = 0x0031;
        public static int WM_SETHOTKEY = 0x0032;
        public static int WM_GETHOTKEY = 0x0033;
        public static int WM_QUERYDRAGICON = 0x0037;
        public static int WM_COMPAREITEM = 0x0039;
        public static int WM_COMPACTING = 0x0041;
        public static int WM_WINDOWPOSCHANGING = 0x0046;
        public static int WM_WINDOWPOSCHANGED = 0x0047;
        public static int WM_POWER = 0x0048;
        public static int WM_COPYDATA = 0x004A;
        public static int WM_CANCELJOURNA = 0x004B;
        public static int WM_NOTIFY = 0x004E;
        public static int WM_INPUTLANGCHANGEREQUEST = 0x0050;
        public static int WM_INPUTLANGCHANGE = 0x0051;
        public static int WM_TCARD = 0x0052;
        public static int WM_HELP = 0x0053;
        public static int WM_USERCHANGED = 0x0054;
        public static int WM_NOTIFYFORMAT = 0x0055;

        public static int WM_STYLECHANGING = 0x007C;
        public static int WM_STYLECHANGED = 0x007D;
        public static int WM_DISPLAYCHANGE = 0x007E;
        public static int WM_GETICON = 0x007F;
        public static int WM_SETICON = 0x0080;

        /// <summary>
        /// NC messages concern the non-client area: the title bar, borders and frame. The NC mouse
        /// messages carry a hit-test code in wParam and screen, not client, coordinates in lParam.
        /// </summary>
        public static int WM_NCCREATE = 0x0081;
        public static int WM_NCDESTROY = 0x0082;
        public static int WM_NCCALCSIZE = 0x0083;
        public static int WM_NCHITTEST = 0x0084;
        public static int WM_NCPAINT = 0x0085;
        public static int WM_NCACTIVATE = 0x0086;
        public static int WM_GETDLGCODE = 0x0087;
        public static int WM_NCMOUSEMOVE = 0x00A0;
        public static int WM_NCLBUTTONDOWN = 0x00A1;
        public static int WM_NCLBUTTONUP = 0x00A2;
        public static int WM_NCLBUTTONDBLCLK = 0x00A3;
        public static int WM_NCRBUTTONDOWN = 0x00A4;
        public static int WM_NCRBUTTONUP = 0x00A5;
        public static int WM_NCRBUTTONDBLCLK = 0x00A6;
        public static int WM_NCMBUTTONDOWN = 0x00A7;
        public static int WM_NCMBUTTONUP = 0x00A8;
        public static int WM_NCMBUTTONDBLCLK = 0x00A9;

        /*
        * System Command Values
        */

        public const int SC_CLOSE = 0xF060;
        /// <summary>
        /// Win32 uses the low four bits of a WM_SYSCOMMAND wParam itself, so mask with 0xFFF0
        /// before comparing against these codes.
        /// </summary>
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        /// <summary>
        /// SC_NOMAL and SC_RESTORE share the value 0xF120, so a comparison cannot tell them apart.
        /// </summary>
        public const int SC_NOMAL = 0xF120;
        public const int SC_RESTORE = 0xF120;
    }
}
