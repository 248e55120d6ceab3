/* Stand-in for Windows' user32.dll (and kernel32's GetCurrentThreadId), which Mono lacks: the
   window calls that WELROFEN.RibbonDXNet makes, answered as a window system with no hook, no
   native parent and no style bits. Mapped by WELROFEN.RibbonDXNet.dll.config. */
#define _GNU_SOURCE
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;

int GetWindowRect(void *hwnd, RECT *rect) { memset(rect, 0, sizeof *rect); return 0; }
int ScreenToClient(void *hwnd, POINT *point) { return 0; }
int RedrawWindow(void *hwnd, void *rect, void *region, unsigned flags) { return 1; }
void *GetParent(void *hwnd) { return 0; }
void *SetParent(void *hwnd, void *parent) { return 0; }
int GetWindowLongW(void *hwnd, int index) { return 0; }
int SetWindowLongW(void *hwnd, int index, int value) { return 0; }
int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, unsigned flags) { return 1; }
void *SetWindowsHookExW(int id, void *proc, void *module, unsigned thread) { return 0; }
void *SetWindowsHookEx(int id, void *proc, void *module, unsigned thread) { return 0; }
long CallNextHookEx(void *hook, int code, long wparam, long lparam) { return 0; }
int ReleaseCapture(void) { return 1; }
unsigned GetCurrentThreadId(void) { return (unsigned)syscall(SYS_gettid); }
