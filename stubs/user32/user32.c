/* Stand-in for Windows' user32.dll on this machine, which has no Windows: a plain table of
   windows behind the few calls that ShellExt, its tests and its example make. Mono loads it
   as libuser32.so ("user32.dll", "user32") and libUser32.so ("User32.dll", a link to it). */
#include <stdint.h>
#include <string.h>

#define WS_POPUP 0x80000000u
#define WS_CHILD 0x40000000u
#define WS_VISIBLE 0x10000000u
#define WS_EX_TOOLWINDOW 0x80u
#define GWL_STYLE (-16)
#define GWL_EXSTYLE (-20)
#define GW_OWNER 4
#define SW_HIDE 0
#define SPI_GETANIMATION 0x48
#define SPI_SETANIMATION 0x49
#define SPI_SETWORKAREA 0x2F
#define SPI_GETWORKAREA 0x30

typedef struct { char cls[256], title[256]; uint32_t style, exstyle; intptr_t parent, owner; } WND;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize; int iMinAnimate; } ANIMATIONINFO;

/* a window's handle is its place in the table plus one: the desktop is 1 */
static WND windows[4096];
static intptr_t count;
static RECT workarea;
static int minAnimate = 1;

static WND *window(intptr_t hWnd)
{
    return hWnd > 0 && hWnd <= count ? &windows[hWnd - 1] : NULL;
}

static int matches(const char *wanted, const char *value)
{
    return wanted == NULL || strcmp(wanted, value) == 0;
}

intptr_t CreateWindowExA(uint32_t dwExStyle, const char *lpClassName, const char *lpWindowName, uint32_t dwStyle,
                         int x, int y, int nWidth, int nHeight, intptr_t hWndParent, intptr_t hMenu,
                         intptr_t hInstance, void *lpParam)
{
    if (count == sizeof windows / sizeof *windows || (hWndParent != 0 && window(hWndParent) == NULL)
        || ((dwStyle & WS_CHILD) && hWndParent == 0))
        return 0;
    WND *w = &windows[count++];
    strncpy(w->cls, lpClassName, sizeof w->cls - 1);
    strncpy(w->title, lpWindowName ? lpWindowName : "", sizeof w->title - 1);
    w->style = dwStyle;
    w->exstyle = dwExStyle;
    w->parent = (dwStyle & WS_CHILD) ? hWndParent : 0;
    w->owner = (dwStyle & WS_CHILD) ? 0 : hWndParent;
    return count;
}

__attribute__((constructor)) static void start_desktop(void)
{
    CreateWindowExA(0, "#32769", "", WS_VISIBLE, 0, 0, 0, 0, 0, 0, 0, NULL);
    CreateWindowExA(WS_EX_TOOLWINDOW, "Shell_TrayWnd", "", WS_POPUP | WS_VISIBLE, 0, 0, 0, 0, 0, 0, 0, NULL);
}

intptr_t GetDesktopWindow(void)
{
    return 1;
}

int GetWindowLongA(intptr_t hWnd, int nIndex)
{
    WND *w = window(hWnd);
    if (w == NULL)
        return 0;
    return (int)(nIndex == GWL_STYLE ? w->style : nIndex == GWL_EXSTYLE ? w->exstyle : 0);
}

intptr_t GetParent(intptr_t hWnd)
{
    WND *w = window(hWnd);
    if (w == NULL)
        return 0;
    return (w->style & WS_CHILD) ? w->parent : (w->style & WS_POPUP) ? w->owner : 0;
}

intptr_t GetWindow(intptr_t hWnd, uint32_t uCmd)
{
    WND *w = window(hWnd);
    return w != NULL && uCmd == GW_OWNER ? w->owner : 0;
}

/* visible when it and every parent have WS_VISIBLE */
int IsWindowVisible(intptr_t hWnd)
{
    WND *w = window(hWnd);
    while (w != NULL && (w->style & WS_VISIBLE))
    {
        if (w->parent == 0)
            return 1;
        w = window(w->parent);
    }
    return 0;
}

/* returns whether it was visible before */
int ShowWindow(intptr_t hWnd, int nCmdShow)
{
    WND *w = window(hWnd);
    if (w == NULL)
        return 0;
    int was = (w->style & WS_VISIBLE) != 0;
    w->style = nCmdShow == SW_HIDE ? w->style & ~WS_VISIBLE : w->style | WS_VISIBLE;
    return was;
}

/* top-level windows only, as Windows' FindWindow searches */
intptr_t FindWindowA(const char *lpClassName, const char *lpWindowName)
{
    for (intptr_t h = 2; h <= count; h++)
        if (!(window(h)->style & WS_CHILD) && matches(lpClassName, window(h)->cls)
            && matches(lpWindowName, window(h)->title))
            return h;
    return 0;
}

int EnumWindows(int (*lpEnumFunc)(intptr_t, int), int lParam)
{
    for (intptr_t h = 2; h <= count; h++)
        if (!(window(h)->style & WS_CHILD) && lpEnumFunc(h, lParam) == 0)
            return 0;
    return 1;
}

/* nothing here reads a message queue: posting succeeds for a window that exists */
int PostMessageA(intptr_t hWnd, uint32_t Msg, intptr_t wParam, intptr_t lParam)
{
    return window(hWnd) != NULL;
}

int SystemParametersInfoA(uint32_t uiAction, uint32_t uiParam, void *pvParam, uint32_t fWinIni)
{
    ANIMATIONINFO *info = pvParam;
    if (pvParam == NULL)
        return 0;
    switch (uiAction)
    {
    case SPI_SETWORKAREA:
        workarea = *(RECT *)pvParam;
        return 1;
    case SPI_GETWORKAREA:
        *(RECT *)pvParam = workarea;
        return 1;
    case SPI_SETANIMATION:
    case SPI_GETANIMATION:
        if (info->cbSize != sizeof *info)
            return 0;
        if (uiAction == SPI_SETANIMATION)
            minAnimate = info->iMinAnimate;
        else
            info->iMinAnimate = minAnimate;
        return 1;
    }
    return 0;
}
