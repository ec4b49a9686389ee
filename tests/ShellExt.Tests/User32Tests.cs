/*
 * Checks window classification and desktop settings against real Win32 state. Test windows are
 * built with CreateWindowExA in a given style and owner and judged by IsTaskbarWindow and three
 * DesktopWindowHelper predicates. Other tests hide and restore the taskbar, set the work area and
 * read it back, and toggle minimize animation through SystemParametersInfo. All of this changes
 * the live session, so results depend on the desktop the tests run in.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using ShellExt;
using Xunit;

namespace ShellExt.Tests
{
    public class User32Tests
    {
        const uint WS_CHILD = 0x40000000;
        const uint WS_VISIBLE = 0x10000000;
        const uint SPI_GETWORKAREA = 0x0030;

        [DllImport("user32.dll")]
        static extern IntPtr CreateWindowExA(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle,
            int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

        /// <summary>
        /// A non-zero parent without WS_CHILD sets an owner; with WS_CHILD it sets the real parent.
        /// </summary>
        static IntPtr Create(int exStyle, uint style, IntPtr parent)
        {
            return CreateWindowExA((uint)exStyle, "STATIC", "", style, 0, 0, 100, 100, parent, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        [Fact]
        public void WindowsAreSortedForTheTaskbarByTheirRules()
        {
            IntPtr plain = Create(0, WS_VISIBLE, IntPtr.Zero);
            // 窗口, IsTaskbarWindow, IsToplevelVisibleWindow, IsTopLevelWindow, IsToplevelVisibleToolWindow
            object[][] cases =
            {
                new object[] { plain, true, true, true, false },
                new object[] { Create(User32.WS_EX_TOOLWINDOW, WS_VISIBLE, IntPtr.Zero), false, true, true, true },
                new object[] { Create(0, WS_VISIBLE, plain), false, false, false, false },
                new object[] { Create(User32.WS_EX_APPWINDOW, WS_VISIBLE, plain), true, true, true, false },
                new object[] { Create(0, 0, IntPtr.Zero), false, false, true, false },
                new object[] { Create(0, WS_CHILD | WS_VISIBLE, plain), false, false, false, false },
            };
            foreach (object[] c in cases)
            {
                IntPtr hWnd = (IntPtr)c[0];
                // A zero handle means CreateWindowExA failed, so the row is rejected before its
                // flags are judged.
                Assert.NotEqual(IntPtr.Zero, hWnd);
                // The four results are compared as one array, so a failed row reports all its
                // flags together.
                Assert.Equal(new object[] { c[1], c[2], c[3], c[4] }, new object[] {
                    User32.IsTaskbarWindow(hWnd),
                    DesktopWindowHelper.IsToplevelVisibleWindow(hWnd),
                    DesktopWindowHelper.IsTopLevelWindow(hWnd),
                    DesktopWindowHelper.IsToplevelVisibleToolWindow(hWnd) });
            }
        }

        [Fact]
        public void HideAndRestoreTheWindowsTaskbar()
        {
            // FindWindow gives an integer here, so it is wrapped in an IntPtr for IsWindowVisible.
            IntPtr taskbar = new IntPtr(User32.FindWindow("Shell_TrayWnd", null));

            DesktopHelper.HideDesktop();
            Assert.Equal(0, User32.IsWindowVisible(taskbar));

            DesktopHelper.RestoreDesktopAndWorkingArea();
            Assert.NotEqual(0, User32.IsWindowVisible(taskbar));
        }

        [Fact]
        public void SetWorkingAreaReadsBackAsGiven()
        {
            // The second rectangle, Rectangle(10, 40, 800, 560), has right 810 and bottom 600, and
            // FromLTRB rebuilds it from the RECT edges.
            foreach (Rectangle rect in new[] { new Rectangle(0, 0, 1024, 728), new Rectangle(10, 40, 800, 560) })
            {
                DesktopHelper.SetWorkingArea(rect);
                WINAPI.RECT area = new WINAPI.RECT();
                Assert.True(WINAPI.SystemParametersInfo(SPI_GETWORKAREA, 0, ref area, 0));
                Assert.Equal(rect, Rectangle.FromLTRB(area.left, area.top, area.right, area.bottom));
            }
        }

        [Fact]
        public void MinimizeAnimationTurnsOffAndOn()
        {
            // Animation goes off and then on, so it ends on. The read struct starts at the
            // opposite value, so a read that leaves it unchanged fails the check.
            foreach (int animate in new[] { 0, 1 })
            {
                ANIMATIONINFO set = new ANIMATIONINFO(animate);
                Assert.True(User32.SystemParametersInfo(SPI.SETANIMATION, set.cbSize, ref set, 0));
                ANIMATIONINFO read = new ANIMATIONINFO(1 - animate);
                Assert.True(User32.SystemParametersInfo(SPI.GETANIMATION, read.cbSize, ref read, 0));
                Assert.Equal(animate, read.iMinAnimate);
            }
        }
    }
}
