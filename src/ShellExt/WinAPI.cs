using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using Com.mileFen.Framework;
using System.Xml;
using System.Windows.Forms;

namespace ShellExt
{
    /// <summary>
    /// The flags are single bits and are ORed together for SetWindowPos's uFlags. For example,
    /// NOSIZE | NOMOVE = 3 keeps both size and position.
    /// </summary>
    public class SWP
    {
        // 保持大小不变
        public const int NOSIZE = 1;
        // 保持位置不变
        public const int NOMOVE = 2;
        // 保持Z顺序不变
        public const int NOZORDER = 0x4;
        // 窗口不重画
        public const int NOREDRAW = 0x8;
        // 不激活
        public const int NOACTIVATE = 0x10;
        // 窗口框架发生改变
        public const int FRAMECHANGED = 0x20;
        // 显示窗口
        public const int SHOWWINDOW = 0x40;
        // 隐藏窗口
        public const int HIDEWINDOW = 0x80;
        // 丢弃客户区原有内容
        public const int NOCOPYBITS = 0x100;
        // 保持所有者Z顺序不变
        public const int NOOWNERZORDER = 0x200;
        // 忽略一般的窗口请求
        public const int NOSENDCHANGING = 0x400;
    }
    public class ICON
    {
        //小图标
        public const uint SMALL = 0;
        //大图标
        public const uint BIG = 1;
        //小图标
        public const uint SMALL2 = 2;
    }
     
    public class TB
    {
        //获取按钮信息
        public const uint GETBUTTON = WM.USER + 23;
        //查询按钮个数
        public const uint BUTTONCOUNT = WM.USER + 24;
        public const uint CUSTOMIZE = WM.USER + 27;
        /// <summary>
        /// The A and W forms differ only in text encoding. USER + 45 = 0x42D and USER + 75 = 0x44B.
        /// </summary>
        public const uint GETBUTTONTEXTA = (WM.USER + 45);
        public const uint GETBUTTONTEXTW = (WM.USER + 75);
    }
    public class TBSTATE
    {
        /// <summary>
        /// Each state is a single bit, so states combine with OR and are tested with AND.
        /// </summary>
        public const uint CHECKED = 0x01;
        public const uint PRESSED = 0x02;
        public const uint ENABLED = 0x04;
        public const uint HIDDEN = 0x08;
        public const uint INDETERMINATE = 0x10;
        public const uint WRAP = 0x20;
        public const uint ELLIPSES = 0x40;
        public const uint MARKED = 0x80;
    } 
    public class WM
    {
        public const uint CLOSE = 0x0010;
        public const uint GETICON = 0x007F;
        public const uint KEYDOWN = 0x100;
        public const uint COMMAND = 0x0111;
        public const uint USER = 0x0400;
        /// <summary>
        /// Messages from APP upward are free for an application's own use.
        /// </summary>
        public const uint APP = 0x8000;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ANIMATIONINFO
    {
        /// <summary>
        /// Specifies the size of the structure, in bytes.
        /// </summary>
        public uint cbSize;
        /// <summary>
        /// Specifies the current minimized caption animation. 
        /// If iMinAnimate is nonzero, caption animation is enabled, otherwise it is disabled.
        /// <para>Windows NT, Windows Me/98/95:  This member is ignored.</para>
        /// </summary>
        public int iMinAnimate;
        /// <summary>
        /// Initializes a new instance of the <see cref="ANIMATIONINFO"/> struct.
        /// </summary>
        /// <param name="iMinAnimate">Specifies the current minimized caption animation. 
        /// If iMinAnimate is nonzero, caption animation is enabled, otherwise it is disabled.
        /// <para>Windows NT, Windows Me/98/95:  This member is ignored.</para>
        /// </param>
        public ANIMATIONINFO(int iMinAnimate)
        {
            // cbSize must hold the struct size before the struct is passed with SPI.GETANIMATION
            // or SETANIMATION. A default-constructed value has cbSize 0. With one uint and one int
            // the size is 8 bytes.
            cbSize = (uint)Marshal.SizeOf(typeof(ANIMATIONINFO));
            this.iMinAnimate = iMinAnimate;
        }
    } 
    public class User32
    {
        /// <summary>
        /// GWL_EXSTYLE - Retrieves the extended window styles. 
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        /// <summary>
        /// WS_EX_TOOLWINDOW - Creates a tool window; that is, a window intended to be used for a floating toolbar. A tool window has a title bar that is shorter than a normal title bar, and the window title is drawn using a smaller font. A tool window does not appear in the taskbar or in the dialog that appears when the user presses ALT+TAB. If a tool window has a system menu, its icon is not displayed on the title bar. However, you can display the system menu by right-clicking or by typing ALT+SPACE. 
        /// </summary>
        public const int WS_EX_TOOLWINDOW = 128;
        /// <summary>
        /// WS_EX_APPWINDOW - Forces a top-level window onto the taskbar when the window is visible. 
        /// </summary>
        public const int WS_EX_APPWINDOW = 262144;
        /// <summary>
        /// WS_MAXIMIZE - 0x01000000L // The window is the maximized window
        /// </summary>
        public const uint WS_MAXIMIZE = 0x01000000; 
        //最小化的位
        public const uint WS_MINIMIZE = 0x20000000;   
        public const uint WS_MINIMIZEBOX = 0x00020000; 
        /// <summary>
        /// 0x20000000 | 0x00020000 = 0x20020000. An equality test against this constant needs both
        /// bits set.
        /// </summary>
        public const uint WS_ICONIC = (WS_MINIMIZE | WS_MINIMIZEBOX); 
          
        
        //确保线程启用正确启用消息队列  
        //用于 AttachThreadInput  
        [DllImport("user32.dll", SetLastError = false)]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
      
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref Int32 pvParam, uint fWinIni);
        /// <summary>
        /// Pair SPI.GETANIMATION or SETANIMATION with a struct built through its constructor, so
        /// that cbSize is set.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(SPI uiAction, uint uiParam, ref ANIMATIONINFO pvParam, uint fWinIni);
              
        [DllImport("user32.dll", SetLastError = false)]
        public static extern bool ShowWindowAsync(System.IntPtr hWnd, int nCmdShow);
        //一系列已声明根据各系统窗体信息而定制的方法，以下都雷同  
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern int EnumWindows(EnumWindowsProcDelegate lpEnumFunc, int lParam);

        [DllImport("user32")]
        public static extern int EnumChildWindows(IntPtr hWndParent,EnumWindowsProcDelegate lpEnumFunc, int lParam);
          [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowLongA")]
        public static extern int GetWindowLongPtr(System.IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern System.IntPtr GetParent(System.IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern int IsWindowVisible(System.IntPtr hWnd);
         [System.Runtime.InteropServices.DllImport("user32")]
        public static extern bool IsWindow(System.IntPtr hWnd);

         [System.Runtime.InteropServices.DllImport("user32")]
        public static extern bool IsZoomed(System.IntPtr hWnd);

        
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool BringWindowToTop(System.IntPtr hWnd);
        /// <summary>
        /// 切换窗口的显示，并把窗口置前
        /// </summary>
        /// <param name="fAltTab">设置为false,不向任务栏发送窗口状态改变的通知；设置为true,向任务栏发送窗口状态改变的通知</param>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError=true)]
        public static extern void SwitchToThisWindow(System.IntPtr hWnd, bool fAltTab);
       
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetWindowPos(System.IntPtr hWnd, int hWndInsertAfter, int X,
        int Y, int cx, int cy, uint uFlags);
                        
        
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int EnableWindow(System.IntPtr hWnd, int bEnable);
        
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern System.IntPtr SendMessage(System.IntPtr hWnd,
        uint msg, System.IntPtr wParam, System.IntPtr lParam);

        /// <summary>
        /// This overload passes 32-bit values. Use the IntPtr overload when wParam or lParam
        /// carries a pointer or handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern uint SendMessage(System.IntPtr hwnd, uint msg, uint wParam, uint lParam);
        
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool MessageBeep(MB BeepType);
            



        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 获取当前激活窗口句柄
        /// </summary>      
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FindWindowA")]
        public static extern Int32 FindWindow(
           String lpClassName,String lpWindowName);
        /// <summary>
        /// Declares the Windows API FindWindowEx method. 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindowEx(
            IntPtr hwndParent,
            IntPtr hwndChildAfter,
            [MarshalAs(UnmanagedType.LPTStr)]String lpszClass,
            [MarshalAs(UnmanagedType.LPTStr)]String lpszWindow
            );

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, GW uCmd);


        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("User32.dll", SetLastError = false)]
        public static extern int GetWindowTextLength(IntPtr hWnd);


        /// <summary>
        /// lpString must have a capacity of at least nMaxCount. Use GetWindowTextLength + 1 to
        /// leave room for the terminator, for example 6 for a 5-character title.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = false)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);



        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern uint GetClassLong(IntPtr hWnd, int nIndex);



        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern uint SetClassLong(IntPtr hWnd, int nIndex, uint dwNewLong);

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);


        /// <summary>
        /// The private constructor stops instantiation, so all members are used statically.
        /// </summary>
        private User32()
        { 
        }

        /// <summary>
        /// Decides whether a window belongs on the taskbar. The base test needs a visible window
        /// with no owner whose parent is null or the desktop. The two style checks then override it
        /// in this order. WS_EX_TOOLWINDOW clears the result, and WS_EX_APPWINDOW sets it, so
        /// APPWINDOW wins when both bits are set. A window with APPWINDOW returns true even when it
        /// is hidden or owned.
        /// </summary>
        public static bool IsTaskbarWindow(IntPtr hWnd)
        {
            int exStyle = User32.GetWindowLongPtr(hWnd, User32.GWL_EXSTYLE);

            int findParentHwnd;
            findParentHwnd = User32.GetParent(hWnd).ToInt32();

            bool shellWindow = (
                (User32.IsWindowVisible(hWnd) != 0)
                && (User32.GetWindow(hWnd, GW.OWNER) == IntPtr.Zero)
                && (findParentHwnd == 0 || findParentHwnd == User32.GetDesktopWindow().ToInt32())
                );

            // 128 is 0x80 and 262144 is 0x40000. Each is a single bit, so the mask test equals
            // testing for nonzero.
            if ((exStyle & User32.WS_EX_TOOLWINDOW) == User32.WS_EX_TOOLWINDOW)
            {
                shellWindow = false;
            }
            if ((exStyle & User32.WS_EX_APPWINDOW) == User32.WS_EX_APPWINDOW)
            {
                shellWindow = true;
            }


            return shellWindow;

        }
        /// <returns>小于等于0的返回值终止EnumWindows的遍历窗口。</returns>
        public delegate int EnumWindowsProcDelegate(IntPtr hWnd, int lParam);
        
    }
    public class DesktopWindowHelper 
    {
        private static DesktopWindowHelper _Instance;
        /// <summary>
        /// 获取客户端助手的实例
        /// </summary>
        public static DesktopWindowHelper Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DesktopWindowHelper()
        {
            // Only one instance may ever be constructed, and a second construction throws.
            // Instance stays null until the first constructor call.
            if (_Instance != null)
            { throw new InvalidOperationException("DesktopWindowHelper是单例的"); }
            _Instance = this;
        }
        #region "属性"
        private List<IntPtr> _ToplevelVisibleWindowOnWindowsDesktop = new List<IntPtr>();
        private List<IntPtr> _ToplevelVisibleWindowOnPlatform = new List<IntPtr>();
        private List<int> _WindowsProcList = new List<int>();

        private List<string> _IgnoreProcList;
        private object ignoreProcListLock = new object();
        public List<string> IgnoreProcList
        {
            // Loaded once, on first read, with a double-checked lock. The null test inside the
            // lock stops two threads from both filling the list.
            get 
            {
                if (_IgnoreProcList == null) 
                {
                    // 因为ClientSettings中取得的数据包含本级的数据，所以应该先读取CustomizeClientSetting中的数据
                    lock (ignoreProcListLock)
                    {
                        if (_IgnoreProcList == null)
                        {
                            _IgnoreProcList = new List<string>();
                            XmlNodeList ignoreNodeList = Com.mileFen.Framework.ClientCustomizeInfoHelper.GetNode(@"config/ignoreproclist").SelectNodes("items/item");

                            foreach (XmlNode node in ignoreNodeList)
                            {
                                // An item without a procname attribute throws
                                // NullReferenceException and ends the load.
                                string item = node.Attributes["procname"].InnerText;
                                _IgnoreProcList.Add(item);
                            }

                            //开始用ClientSetting的数据加入IgnoreProcList
                            XmlNodeList ignoreNodeList2 = Com.mileFen.Framework.ClientSettingsHelper.GetNode(@"config/ignoreproclist").SelectNodes("items/item");
                            // Settings entries are appended after the customize entries, and only
                            // when the name is not already present. Duplicates inside the
                            // customize list itself are kept.
                            foreach (XmlNode node in ignoreNodeList2)
                            {
                                string item = node.Attributes["procname"].InnerText;
                                if (!_IgnoreProcList.Contains(item))
                                {
                                    _IgnoreProcList.Add(item);
                                }
                            }
                        }

                    }
                }

                return _IgnoreProcList; 
            }
            // The setter does not take the lock. Assigning null makes the next read reload from
            // both XML sources.
            set{ _IgnoreProcList = value; }
        }

        

        public List<int> WindowsProcList
        {
            get { return _WindowsProcList; }
            set { _WindowsProcList = value; }
        }

        private List<int> _PlatformProcList = new List<int>();

        public List<int> PlatformProcList
        {
            get { return _PlatformProcList; }
            set { _PlatformProcList = value; }
        }
        #endregion

        /// <summary>
        /// Rebuilds the list from every running process except this one and any PID already in
        /// PlatformProcList. The two refresh methods each exclude the other's list, so after either
        /// call the lists share no PID. Call order decides ownership. If PlatformProcList is empty,
        /// this claims every current process, and a later RefreshPlatformProcList only picks up
        /// processes started since.
        /// </summary>
        public void RefreshWindowsProcList()
        {
            System.Diagnostics.Process[] prolist = System.Diagnostics.Process.GetProcesses();
            int self = System.Diagnostics.Process.GetCurrentProcess().Id;
            WindowsProcList.Clear();

            foreach (System.Diagnostics.Process process in prolist)
            {
                try
                {
                    if (!PlatformProcList.Contains(process.Id) 
                        && process.Id != self)
                        WindowsProcList.Add(process.Id);
                }
                catch (Exception e)
                {
                    // Failures are shown to the user and the loop continues. The platform refresh
                    // below swallows them silently instead.
                    MessageBox.Show(e.ToString() + "\r\n                        \r\n                    ");
                }
            }
        }
        /// <summary>
        /// Mirror of RefreshWindowsProcList. Processes already in WindowsProcList and this process
        /// are left out.
        /// </summary>
        public void RefreshPlatformProcList()
        {
            System.Diagnostics.Process[] prolist = System.Diagnostics.Process.GetProcesses();

            int self = System.Diagnostics.Process.GetCurrentProcess().Id;
            PlatformProcList.Clear();
            foreach (System.Diagnostics.Process process in prolist)
            {
                try
                {
                    if (!WindowsProcList.Contains(process.Id) 
                        && process.Id != self)
                        PlatformProcList.Add(process.Id);
                }
                catch { }
            }
        }

        //根据不同的环境选择确认顶级可见窗口的方法
        public static bool IsToplevelVisibleWindow(IntPtr hWnd)
        {
            int exStyle = User32.GetWindowLongPtr(hWnd, User32.GWL_EXSTYLE);

            int findParentHwnd;
            findParentHwnd = User32.GetParent(hWnd).ToInt32();
          
            // Visibility is tested before the APPWINDOW shortcut, so a hidden APPWINDOW window
            // returns false here. IsTaskbarWindow would return true for the same window.
            if (User32.IsWindowVisible(hWnd) == 0) 
            {
                return false;
            }
            if ((exStyle & User32.WS_EX_APPWINDOW) == User32.WS_EX_APPWINDOW)
            {
                //认为强制在任务栏显示该窗口的类型都是顶级可见窗口
                return true;
            }
            if ( User32.GetWindow(hWnd,GW.OWNER) == IntPtr.Zero
                && (findParentHwnd == 0 || findParentHwnd == User32.GetDesktopWindow().ToInt32()))
            {
                // The desktop window itself passes the owner and parent test, so it is excluded
                // explicitly.
                if (hWnd != User32.GetDesktopWindow()) 
                {
                    return true;
                }
                
            }
            return false;
        }

        //根据不同的环境选择确认顶级可见Tool窗口的方法
        public static bool IsToplevelVisibleToolWindow(IntPtr hWnd)
        {
            //一个窗口是顶级窗口（它没有一个父窗口或它的父窗口是桌面），那么这个窗口在此阶段都可以显示在任务栏
            //一个窗口具备非常规的模式，即Tool窗口模式，则那么这个窗口在此阶段都不可以显示在任务栏

            int exStyle = User32.GetWindowLongPtr(hWnd, User32.GWL_EXSTYLE);


            int findParentHwnd;
            findParentHwnd = User32.GetParent(hWnd).ToInt32();
            // Any parent, including the desktop window, rejects the window here. The other checks
            // in this file accept a desktop parent.
            if (findParentHwnd != 0)
            {
                //认为只有在桌面的窗口才有可能被认为是顶级窗口,不排除有特殊的窗口没有显示在桌面上过，但也会判断错误
                return false;
            }

            if (User32.IsWindowVisible(hWnd) == 0)
            {
                return false;
            }
            // True only for a visible, parentless window that has the tool-window bit. A window
            // without the bit returns false.
            if ((exStyle & User32.WS_EX_TOOLWINDOW) == User32.WS_EX_TOOLWINDOW)
            {
                //一个窗口采用了TOOL窗口模式，则认为该窗口不适合放到任务栏
                return true;
            }
            return false;

        }

        //注意！任何时候使用WIN32 API，都要准备好应对异常情况的处理
        public static bool IsTopLevelWindow(IntPtr hWnd)
        {
            int exStyle = User32.GetWindowLongPtr(hWnd, User32.GWL_EXSTYLE);


            int findParentHwnd;
            findParentHwnd = User32.GetParent(hWnd).ToInt32();
           
            if ((exStyle & User32.WS_EX_APPWINDOW) == User32.WS_EX_APPWINDOW)
            {
                //认为强制在任务栏显示该窗口的类型都是顶级可见窗口
                return true;
            }
            if (User32.GetWindow(hWnd, GW.OWNER) == IntPtr.Zero
                && (findParentHwnd == 0 || findParentHwnd == User32.GetDesktopWindow().ToInt32()))
            {
                if (hWnd != User32.GetDesktopWindow()) 
                {
                    return true;
                }
                
            }
            return false;
        }
    }

    public class DesktopHelper
    { 
        public static void HideDesktop()
        {
            // Looks up the window by class name only, because a null title matches any title.
            // Nothing happens if it is not found.
            IntPtr taskbar = WINAPI.FindWindow("Shell_TrayWnd", null);
            if (taskbar != IntPtr.Zero)
            {
                WINAPI.ShowWindow(taskbar, WINAPI.SW_HIDE);
            }
        }
        
        public static void RestoreDesktopAndWorkingArea()
        {
            
            IntPtr taskbar = WINAPI.FindWindow("Shell_TrayWnd", null);
            if (taskbar != IntPtr.Zero)
            {
                WINAPI.ShowWindow(taskbar, WINAPI.SW_SHOW); 
            }

            // Posted after the show attempt whether or not the tray window was found.
            WINAPI.PostMessage(taskbar, 5u, IntPtr.Zero, IntPtr.Zero);
        }
        
        /// <summary>
        /// Rectangle.Right and Bottom are Left + Width and Top + Height. For example, (0, 0, 1920,
        /// 1040) gives right 1920 and bottom 1040, so the right and bottom edges are exclusive as
        /// in RECT.
        /// </summary>
        public static void SetWorkingArea(Rectangle rect)
        {
            WINAPI.RECT area;
            area.left = rect.Left;
            area.top = rect.Top;
            area.right = rect.Right;
            area.bottom = rect.Bottom;
            // An fWinIni of 0 applies the work area without saving it to the user profile and
            // without broadcasting a settings change.
            WINAPI.SystemParametersInfo(WINAPI.SPI_SETWORKAREA, 0, ref area, 0u);
        }
               
    }

    public class WINAPI
    {
        public const int SW_HIDE = 0;
        public const int SW_SHOW = 5;
        public const uint SPI_SETWORKAREA = 0x002F;

        /// <summary>
        /// The field order left, top, right, bottom with sequential layout matches the native RECT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// The ANSI entry point converts the class and title to the system code page.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FindWindowA")]
        public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref RECT pvParam, uint fWinIni);
    }


    /// <summary>
    /// Constants used by the GetWindow method.
    /// </summary>
    public enum GW : uint
    {
        /// <summary>
        /// The retrieved handle identifies the window of the same type that is highest in the
        /// Z order.
        /// <para>
        /// If the specified window is a topmost window, the handle identifies a topmost 
        /// window. If the specified window is a top-level window, the handle identifies a 
        /// top-level window. If the specified window is a child window, the handle identifies
        /// a sibling window.
        /// </para>
        /// </summary>
        HWNDFIRST = 0,

        /// <summary>
        /// The retrieved handle identifies the window of the same type that is lowest in the
        /// Z order.
        /// <para>
        /// If the specified window is a topmost window, the handle identifies a topmost 
        /// window. If the specified window is a top-level window, the handle identifies a 
        /// top-level window. If the specified window is a child window, the handle identifies
        /// a sibling window.
        /// </para>
        /// </summary>
        HWNDLAST = 1,

        /// <summary>
        /// The retrieved handle identifies the window below the specified window in the Z order. 
        /// <para>
        /// If the specified window is a topmost window, the handle identifies a topmost 
        /// window. If the specified window is a top-level window, the handle identifies a 
        /// top-level window. If the specified window is a child window, the handle identifies
        /// a sibling window.
        /// </para>
        /// 
        /// </summary>
        HWNDNEXT = 2,

        /// <summary>
        /// The retrieved handle identifies the window above the specified window in the Z order. 
        /// <para>
        /// If the specified window is a topmost window, the handle identifies a topmost 
        /// window. If the specified window is a top-level window, the handle identifies a 
        /// top-level window. If the specified window is a child window, the handle identifies
        /// a sibling window.
        /// </para>
        /// 
        /// </summary>
        HWNDPREV = 3,

        /// <summary>
        /// The retrieved handle identifies the specified window's owner window, if any.
        /// </summary>
        OWNER = 4,

        /// <summary>
        /// The retrieved handle identifies the child window at the top of the Z order,
        /// if the specified window is a parent window; otherwise, the retrieved handle
        /// is NULL. The function examines only child windows of the specified window. 
        /// <para>
        /// It does not examine descendant windows. 
        /// </para>
        /// </summary>
        CHILD = 5,

        /// <summary>
        /// &lt;para&gt;Windows 95/98:  Is the max constant as of the latest CY.  Anything below is unsupported.&lt;/para&gt;
        /// </summary>
        MAX = GW.CHILD + 1,
    }

    /// <summary>
    /// Constants used by the SystemParametersInfo method with ANIMATIONINFO.
    /// </summary>
    public enum SPI : uint
    {
        /// <summary>
        /// These values are used only with the ANIMATIONINFO overload of SystemParametersInfo.
        /// </summary>
        GETANIMATION = 0x0048,
        SETANIMATION = 0x0049
    }

    /// <summary>
    /// Constants used by the MessageBeep method.
    /// </summary>
    public enum MB : uint
    {
        /// <summary>
        /// Use the speaker.
        /// </summary>
        SimpleBeep = 0xffffffff,

        /// <summary>
        /// An asterisk icon appears in the message box.
        /// </summary>
        IconAsterisk = 0x00000040,

        /// <summary>
        /// An exclamation-point icon appears in the message box.
        /// </summary>
        IconWarning = 0x00000030,

        /// <summary>
        /// An X-shaped icon appears in the message box.
        /// </summary>
        IconError = 0x00000010,

        /// <summary>
        /// A question-mark icon appears in the message box.
        /// </summary>
        IconQuestion = 0x00000020,

        /// <summary>
        /// The sound specified in the registry key SystemDefault is played. 
        /// If the sound is not defined in the registry, use the speaker. 
        /// </summary>
        OK = 0x00000000
    }
    
}
