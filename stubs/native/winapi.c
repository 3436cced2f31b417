/*
 * Stand-in for the Windows user32.dll, kernel32.dll and gdi32.dll entry points that
 * CommonLib (DllUtil, DateTimeUtil, KeyBoardUtil) and CashierNew (NativeMethods for Toast)
 * import. Under Mono on Linux the <dllmap> entries of CashierNew.exe.config (for CashierNew's
 * imports) and of CommonLib.dll.config (for CommonLib's) send those imports here.
 * Neutral answers: no foreground window, no window styles, no key sent, success where the
 * caller checks a result, and the system clock is never set.
 */
#include <stdint.h>
#include <dlfcn.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef intptr_t HWND;

/* user32 */
intptr_t SetWindowLong(HWND hwnd, int index, intptr_t value) { return 0; }
intptr_t GetWindowLong(HWND hwnd, int index) { return 0; }
intptr_t SetWindowLongPtr(HWND hwnd, int index, intptr_t value) { return 0; }
intptr_t GetWindowLongPtr(HWND hwnd, int index) { return 0; }
int SetClassLong(HWND hwnd, int index, int value) { return 0; }
int GetClassLong(HWND hwnd, int index) { return 0; }
int ReleaseCapture(void) { return 1; }
int SendMessage(HWND hwnd, int msg, int wparam, int lparam) { return 0; }
int SetWindowPos(HWND hwnd, int after, int x, int y, int width, int height, int flags) { return 1; }
int ShowWindow(HWND hwnd, int cmd) { return 0; }
void keybd_event(unsigned char vk, unsigned char scan, int flags, int extraInfo) { }
HWND GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(HWND hwnd) { return 1; }
intptr_t AttachThreadInput(intptr_t attach, intptr_t attachTo, int flag) { return 1; }

intptr_t GetWindowThreadProcessId(HWND hwnd, int32_t *processId)
{
    if (processId) *processId = 0;
    return 0;
}

/* kernel32 */
intptr_t GetCurrentThreadId(void) { return (intptr_t)syscall(SYS_gettid); }
int SetLocalTime(const void *systemTime) { return 0; }

/*
 * gdi32: Mono's Region.FromHrgn takes a libgdiplus region as the handle, so the rounded
 * rectangle is built there (x2, y2 exclusive; w, h the corner ellipse).
 */
typedef int (*CreatePathFn)(int, void **);
typedef int (*AddArcFn)(void *, int, int, int, int, float, float);
typedef int (*PathFn)(void *);
typedef int (*RegionPathFn)(void *, void **);

void *CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
{
    void *lib = dlopen("libgdiplus.so.0", RTLD_LAZY);
    if (!lib) return 0;
    CreatePathFn createPath = (CreatePathFn)dlsym(lib, "GdipCreatePath");
    AddArcFn addArc = (AddArcFn)dlsym(lib, "GdipAddPathArcI");
    PathFn closeFigure = (PathFn)dlsym(lib, "GdipClosePathFigure");
    PathFn deletePath = (PathFn)dlsym(lib, "GdipDeletePath");
    RegionPathFn createRegion = (RegionPathFn)dlsym(lib, "GdipCreateRegionPath");
    void *path = 0, *region = 0;
    if (!createPath || !addArc || !closeFigure || !deletePath || !createRegion || createPath(0, &path) != 0)
        return 0;
    if (w < 1) w = 1;
    if (h < 1) h = 1;
    addArc(path, x1, y1, w, h, 180, 90);
    addArc(path, x2 - w, y1, w, h, 270, 90);
    addArc(path, x2 - w, y2 - h, w, h, 0, 90);
    addArc(path, x1, y2 - h, w, h, 90, 90);
    closeFigure(path);
    createRegion(path, &region);
    deletePath(path);
    return region;
}

/*
 * The region made above becomes the Region's own handle under Mono, which frees it when the
 * Region is disposed, so there is nothing to delete here.
 */
int DeleteObject(void *object) { return 1; }
