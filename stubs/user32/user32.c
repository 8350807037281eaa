/* Stand-in for the two Windows user32 functions the task editor calls while an XPath is picked
 * (GetWindow, InvalidateRect); Mono on Linux has no user32. The browser view repaints itself, so
 * a window is its own related window and an invalidation has nothing more to do. */
#include <stdint.h>

void *GetWindow(void *hwnd, uint32_t cmd)
{
    (void)cmd;
    return hwnd;
}

int InvalidateRect(void *hwnd, const void *rect, int erase)
{
    (void)hwnd; (void)rect; (void)erase;
    return 1;
}
