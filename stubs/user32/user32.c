/*
 * Stand-in for Windows' user32.dll, which Linux does not have: it exports only the two calls
 * that Talvafen.Windows.Win32.NativeMethods makes, so that Mono finds them as libuser32.so.
 * It accepts each call; with no window manager here, there is no move loop to run.
 */
#include <stdint.h>

int ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}
