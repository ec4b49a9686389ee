/*
 * Drives the ShellExt helpers against the live desktop and prints what it observes: the ignore
 * list, whether a freshly started child process ends up in PlatformProcList, which test windows
 * IsTaskbarWindow accepts, and taskbar visibility and work area around HideDesktop and
 * RestoreDesktopAndWorkingArea. Order matters: RefreshWindowsProcList runs before the child starts
 * and RefreshPlatformProcList after it, so the child falls between the two snapshots.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using ShellExt;

namespace ShellExtExample
{
    class Program
    {
        const uint WS_VISIBLE = 0x10000000;
        const uint SPI_GETWORKAREA = 0x0030;

        [DllImport("user32.dll")]
        static extern IntPtr CreateWindowExA(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle,
            int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

        /// <summary>
        /// Makes a 100x100 window of the system STATIC class at the origin with empty text. For a
        /// window without WS_CHILD, a non-zero owner makes it an owned window rather than a free
        /// top-level one.
        /// </summary>
        static IntPtr Create(int exStyle, uint style, IntPtr owner)
        {
            return CreateWindowExA((uint)exStyle, "STATIC", "", style, 0, 0, 100, 100, owner, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        static void PrintTaskbarVisible(string after)
        {
            IntPtr taskbar = new IntPtr(User32.FindWindow("Shell_TrayWnd", null));
            Console.WriteLine("Shell_TrayWnd visible after " + after + ": " + (User32.IsWindowVisible(taskbar) != 0));
        }

        static void Main()
        {
            DesktopWindowHelper helper = new DesktopWindowHelper();
            Console.WriteLine("IgnoreProcList: [" + string.Join(", ", helper.IgnoreProcList) + "]");

            helper.RefreshWindowsProcList();
            using (Process child = Process.Start("sleep", "10"))
            {
                helper.RefreshPlatformProcList();
                Console.WriteLine("child " + child.Id + " in PlatformProcList: " + helper.PlatformProcList.Contains(child.Id));
                // Kill ends the 10-second sleep early; disposing the Process only releases its
                // handle and does not stop the process.
                child.Kill();
            }

            // Four windows follow: visible unowned, visible tool window, visible window owned by
            // plain, and hidden unowned. Only plain's handle is kept; the others are seen through
            // EnumWindows and live until the process exits.
            IntPtr plain = Create(0, WS_VISIBLE, IntPtr.Zero);
            Create(User32.WS_EX_TOOLWINDOW, WS_VISIBLE, IntPtr.Zero);
            Create(0, WS_VISIBLE, plain);
            Create(0, 0, IntPtr.Zero);
            // The callback returns 1 to keep enumeration going, and the lParam of 0 is not used.
            User32.EnumWindows((hWnd, lParam) =>
            {
                Console.WriteLine("window " + hWnd + " IsTaskbarWindow: " + User32.IsTaskbarWindow(hWnd));
                return 1;
            }, 0);

            DesktopHelper.HideDesktop();
            PrintTaskbarVisible("HideDesktop");
            // Rectangle(0, 0, 1280, 984) gives right 1280 and bottom 984, which is what the
            // SPI_GETWORKAREA read below is compared against.
            DesktopHelper.SetWorkingArea(new Rectangle(0, 0, 1280, 984));
            WINAPI.RECT area = new WINAPI.RECT();
            WINAPI.SystemParametersInfo(SPI_GETWORKAREA, 0, ref area, 0);
            Console.WriteLine("work area: " + area.left + ", " + area.top + ", " + area.right + ", " + area.bottom);
            DesktopHelper.RestoreDesktopAndWorkingArea();
            PrintTaskbarVisible("RestoreDesktopAndWorkingArea");
        }
    }
}
