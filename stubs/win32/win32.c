/*
 * win32.c - the stand-in for the Windows DLLs when the program runs under Mono outside Windows.
 *
 * The program declares its Windows calls in Common/NativeMethods.cs. Those DLLs (user32, kernel32,
 * gdi32, comctl32, imm32, shell32, setupapi, winspool.drv) don't exist here, so the program's .config
 * maps them all to this one library with Mono <dllmap ... os="!windows"> entries. It exports every
 * entry point NativeMethods declares and answers as a desktop with no such device would:
 *   - no USB device is found (an empty device list), no spooler queue is found, files don't open;
 *   - TaskDialogIndirect fails (E_NOTIMPL), so the program shows its messages with MessageBox;
 *   - window messages, styles, scroll and paint calls do nothing;
 *   - the monitor and device-caps calls describe one 96-dpi screen of the X display's size.
 * Failures set errno, which Mono reports as the last Win32 error for SetLastError imports.
 *
 * Built by LetatwinPro.csproj outside Windows: cc -shared -fPIC -O2 -o libwin32stub.so win32.c -lX11
 */
#include <errno.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <string.h>
#include <sys/syscall.h>
#include <unistd.h>
#include <X11/Xlib.h>

#define EXPORT __attribute__((visibility("default")))

typedef int BOOL;
typedef uint32_t DWORD;
typedef uint32_t UINT;
typedef void *HANDLE;
typedef intptr_t LRESULT;
typedef uintptr_t WPARAM;
typedef intptr_t LPARAM;
typedef uint16_t WCHAR;

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t x, y; } POINT;
typedef struct {
    DWORD cbSize;
    RECT rcMonitor;
    RECT rcWork;
    DWORD dwFlags;
    WCHAR szDevice[32];
} MONITORINFOEXW;

#define TRUE 1
#define FALSE 0
#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INVALID_CURSOR_HANDLE 1402
#define ERROR_INVALID_PRINTER_NAME 1801
#define E_NOTIMPL ((int32_t)0x80004001)

#define SM_CXSCREEN 0
#define SM_CYSCREEN 1
#define HORZSIZE 4
#define VERTSIZE 6
#define HORZRES 8
#define VERTRES 10
#define LOGPIXELSX 88
#define LOGPIXELSY 90
#define MONITORINFOF_PRIMARY 1
#define NULLREGION 1
#define SCREEN_DPI 96

/* The few objects this library hands out; their addresses are the handles. */
static char the_monitor, the_screen_dc, the_hook, the_device_list;
#define MONITOR ((HANDLE)&the_monitor)
#define SCREEN_DC ((HANDLE)&the_screen_dc)
#define HOOK ((HANDLE)&the_hook)
#define DEVICE_LIST ((HANDLE)&the_device_list)

/* The X display, opened once: the screen that the monitor calls describe. */
static Display *display;
static pthread_once_t display_once = PTHREAD_ONCE_INIT;

static void open_display(void)
{
    display = XOpenDisplay(NULL);
}

static Display *get_display(void)
{
    pthread_once(&display_once, open_display);
    return display;
}

static int screen_width(void) { return DisplayWidth(get_display(), DefaultScreen(get_display())); }
static int screen_height(void) { return DisplayHeight(get_display(), DefaultScreen(get_display())); }

/* Millimetres of a length in pixels on a 96-dpi screen, rounded. */
static int pixels_to_mm(int pixels) { return (pixels * 254 + SCREEN_DPI * 5) / (SCREEN_DPI * 10); }

static BOOL fail(int error)
{
    errno = error;
    return FALSE;
}

/* ---- user32.dll ---- */

EXPORT LRESULT SendMessageW(HANDLE hWnd, UINT msg, WPARAM wParam, LPARAM lParam) { return 0; }
EXPORT BOOL IsIconic(HANDLE hWnd) { return FALSE; }
EXPORT BOOL ShowWindowAsync(HANDLE hWnd, int nCmdShow) { return FALSE; }
EXPORT BOOL SetForegroundWindow(HANDLE hWnd) { return FALSE; }
EXPORT int32_t GetWindowLongW(HANDLE hWnd, int nIndex) { return 0; }
EXPORT int32_t SetWindowLongW(HANDLE hWnd, int nIndex, int32_t dwNewLong) { return 0; }
EXPORT BOOL GetClientRect(HANDLE hWnd, RECT *lpRect) { return FALSE; }
EXPORT BOOL InvalidateRect(HANDLE hWnd, const RECT *lpRect, BOOL bErase) { return FALSE; }
EXPORT int GetScrollPos(HANDLE hWnd, int nBar) { return 0; }
EXPORT BOOL GetScrollInfo(HANDLE hWnd, int nBar, void *lpsi) { return FALSE; }
EXPORT int SetScrollInfo(HANDLE hWnd, int nBar, const void *lpsi, BOOL redraw) { return 0; }
EXPORT int ScrollWindowEx(HANDLE hWnd, int dx, int dy, const RECT *prcScroll, const RECT *prcClip,
                          HANDLE hrgnUpdate, RECT *prcUpdate, UINT flags) { return NULLREGION; }
EXPORT BOOL ReleaseCapture(void) { return TRUE; }
EXPORT BOOL DestroyIcon(HANDLE hIcon) { return fail(ERROR_INVALID_CURSOR_HANDLE); }

EXPORT int GetSystemMetrics(int nIndex)
{
    if (get_display() == NULL)
        return 0;
    switch (nIndex) {
    case SM_CXSCREEN: return screen_width();
    case SM_CYSCREEN: return screen_height();
    default: return 0;
    }
}

EXPORT HANDLE MonitorFromWindow(HANDLE hWnd, DWORD dwFlags)
{
    return get_display() != NULL ? MONITOR : NULL;
}

EXPORT BOOL GetMonitorInfoW(HANDLE hMonitor, MONITORINFOEXW *lpmi)
{
    static const char device[] = "\\\\.\\DISPLAY1";
    size_t i;

    if (hMonitor != MONITOR || lpmi == NULL || lpmi->cbSize < offsetof(MONITORINFOEXW, szDevice))
        return FALSE;
    lpmi->rcMonitor.left = lpmi->rcMonitor.top = 0;
    lpmi->rcMonitor.right = screen_width();
    lpmi->rcMonitor.bottom = screen_height();
    lpmi->rcWork = lpmi->rcMonitor;
    lpmi->dwFlags = MONITORINFOF_PRIMARY;
    if (lpmi->cbSize >= sizeof(MONITORINFOEXW)) {
        for (i = 0; i < sizeof(device); i++)
            lpmi->szDevice[i] = (WCHAR)device[i];
    }
    return TRUE;
}

EXPORT HANDLE GetDC(HANDLE hWnd) { return get_display() != NULL ? SCREEN_DC : NULL; }
EXPORT int ReleaseDC(HANDLE hWnd, HANDLE hDC) { return hDC == SCREEN_DC; }

EXPORT HANDLE SetWindowsHookExW(int idHook, void *lpfn, HANDLE hmod, DWORD dwThreadId) { return HOOK; }
EXPORT BOOL UnhookWindowsHookEx(HANDLE hhk) { return hhk == HOOK ? TRUE : fail(ERROR_INVALID_HANDLE); }
EXPORT LRESULT CallNextHookEx(HANDLE hhk, int nCode, WPARAM wParam, LPARAM lParam) { return 0; }

EXPORT BOOL GetCursorPos(POINT *lpPoint)
{
    Display *d = get_display();
    Window root, child;
    int root_x, root_y, win_x, win_y;
    unsigned int mask;

    if (d == NULL || !XQueryPointer(d, DefaultRootWindow(d), &root, &child, &root_x, &root_y, &win_x, &win_y, &mask))
        return FALSE;
    lpPoint->x = root_x;
    lpPoint->y = root_y;
    return TRUE;
}

/* ---- kernel32.dll ---- */

EXPORT DWORD GetCurrentThreadId(void) { return (DWORD)syscall(SYS_gettid); }

EXPORT HANDLE CreateFileW(const WCHAR *lpFileName, DWORD dwDesiredAccess, DWORD dwShareMode, void *lpSecurityAttributes,
                          DWORD dwCreationDisposition, DWORD dwFlagsAndAttributes, HANDLE hTemplateFile)
{
    errno = ERROR_FILE_NOT_FOUND;
    return INVALID_HANDLE_VALUE;
}

EXPORT BOOL CloseHandle(HANDLE hObject) { return fail(ERROR_INVALID_HANDLE); }

EXPORT BOOL ReadFile(HANDLE hFile, void *lpBuffer, DWORD nNumberOfBytesToRead, DWORD *lpNumberOfBytesRead, void *lpOverlapped)
{
    if (lpNumberOfBytesRead != NULL)
        *lpNumberOfBytesRead = 0;
    return fail(ERROR_INVALID_HANDLE);
}

EXPORT BOOL WriteFile(HANDLE hFile, const void *lpBuffer, DWORD nNumberOfBytesToWrite, DWORD *lpNumberOfBytesWritten, void *lpOverlapped)
{
    if (lpNumberOfBytesWritten != NULL)
        *lpNumberOfBytesWritten = 0;
    return fail(ERROR_INVALID_HANDLE);
}

EXPORT BOOL CancelIo(HANDLE hFile) { return fail(ERROR_INVALID_HANDLE); }

EXPORT BOOL GetOverlappedResult(HANDLE hFile, void *lpOverlapped, DWORD *lpNumberOfBytesTransferred, BOOL bWait)
{
    *lpNumberOfBytesTransferred = 0;
    return fail(ERROR_INVALID_HANDLE);
}

/* ---- gdi32.dll ---- */

EXPORT HANDLE CreateICW(const WCHAR *pszDriver, const WCHAR *pszDevice, const WCHAR *pszPort, const void *pdm)
{
    return get_display() != NULL ? SCREEN_DC : NULL;
}

EXPORT int GetDeviceCaps(HANDLE hdc, int index)
{
    if (hdc != SCREEN_DC)
        return 0;
    switch (index) {
    case HORZRES: return screen_width();
    case VERTRES: return screen_height();
    case HORZSIZE: return pixels_to_mm(screen_width());
    case VERTSIZE: return pixels_to_mm(screen_height());
    case LOGPIXELSX:
    case LOGPIXELSY: return SCREEN_DPI;
    default: return 0;
    }
}

EXPORT BOOL DeleteDC(HANDLE hdc) { return hdc == SCREEN_DC; }

/* ---- comctl32.dll ---- */

EXPORT int32_t TaskDialogIndirect(const void *pTaskConfig, int *pnButton, int *pnRadioButton, BOOL *pfVerificationFlagChecked)
{
    if (pnButton != NULL)
        *pnButton = 0;
    if (pnRadioButton != NULL)
        *pnRadioButton = 0;
    if (pfVerificationFlagChecked != NULL)
        *pfVerificationFlagChecked = FALSE;
    return E_NOTIMPL;
}

/* ---- imm32.dll: no input method ---- */

EXPORT int32_t ImmGetContext(HANDLE hWnd) { return 0; }
EXPORT int32_t ImmGetCompositionStringA(int32_t hIMC, DWORD dwIndex, void *lpBuf, DWORD dwBufLen) { return 0; }
EXPORT BOOL ImmReleaseContext(HANDLE hWnd, int32_t hIMC) { return TRUE; }

/* ---- shell32.dll ---- */

EXPORT uintptr_t SHGetFileInfoW(const WCHAR *pszPath, DWORD dwFileAttributes, void *psfi, UINT cbFileInfo, UINT uFlags) { return 0; }

/* ---- setupapi.dll: an empty list of devices ---- */

EXPORT HANDLE SetupDiGetClassDevsW(const void *ClassGuid, const WCHAR *Enumerator, HANDLE hwndParent, DWORD Flags)
{
    errno = 0;
    return DEVICE_LIST;
}

EXPORT BOOL SetupDiEnumDeviceInfo(HANDLE DeviceInfoSet, DWORD MemberIndex, void *DeviceInfoData)
{
    return fail(DeviceInfoSet == DEVICE_LIST ? ERROR_NO_MORE_ITEMS : ERROR_INVALID_HANDLE);
}

EXPORT BOOL SetupDiEnumDeviceInterfaces(HANDLE DeviceInfoSet, void *DeviceInfoData, const void *InterfaceClassGuid,
                                        DWORD MemberIndex, void *DeviceInterfaceData)
{
    return fail(DeviceInfoSet == DEVICE_LIST ? ERROR_NO_MORE_ITEMS : ERROR_INVALID_HANDLE);
}

EXPORT BOOL SetupDiGetDeviceRegistryPropertyW(HANDLE DeviceInfoSet, void *DeviceInfoData, DWORD Property, DWORD *PropertyRegDataType,
                                              void *PropertyBuffer, DWORD PropertyBufferSize, DWORD *RequiredSize)
{
    if (RequiredSize != NULL)
        *RequiredSize = 0;
    return fail(ERROR_INVALID_PARAMETER);
}

EXPORT BOOL SetupDiGetDeviceInterfaceDetailW(HANDLE DeviceInfoSet, void *DeviceInterfaceData, void *DeviceInterfaceDetailData,
                                             DWORD DeviceInterfaceDetailDataSize, DWORD *RequiredSize, void *DeviceInfoData)
{
    if (RequiredSize != NULL)
        *RequiredSize = 0;
    return fail(ERROR_INVALID_PARAMETER);
}

EXPORT BOOL SetupDiDestroyDeviceInfoList(HANDLE DeviceInfoSet)
{
    return DeviceInfoSet == DEVICE_LIST ? TRUE : fail(ERROR_INVALID_HANDLE);
}

/* ---- winspool.drv: no spooler queue ---- */

EXPORT BOOL OpenPrinterW(const WCHAR *pPrinterName, HANDLE *phPrinter, void *pDefault)
{
    *phPrinter = NULL;
    return fail(ERROR_INVALID_PRINTER_NAME);
}

EXPORT BOOL GetPrinterW(HANDLE hPrinter, DWORD Level, void *pPrinter, DWORD cbBuf, DWORD *pcbNeeded)
{
    *pcbNeeded = 0;
    return fail(ERROR_INVALID_HANDLE);
}

EXPORT BOOL ClosePrinter(HANDLE hPrinter) { return fail(ERROR_INVALID_HANDLE); }
EXPORT DWORD StartDocPrinterW(HANDLE hPrinter, DWORD Level, const void *pDocInfo) { return fail(ERROR_INVALID_HANDLE); }

EXPORT BOOL WritePrinter(HANDLE hPrinter, const void *pBuf, DWORD cbBuf, DWORD *pcWritten)
{
    *pcWritten = 0;
    return fail(ERROR_INVALID_HANDLE);
}

EXPORT BOOL EndDocPrinter(HANDLE hPrinter) { return fail(ERROR_INVALID_HANDLE); }
