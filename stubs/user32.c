/*
 * Stand-in for the two functions of Windows' user32.dll that DragUI calls; Windows itself is
 * not on these machines. Built as libuser32.so, where Mono finds "user32.dll". It moves no
 * window: it reports each call on stderr, so that a run shows what reached it.
 */
#include <stdio.h>

int ReleaseCapture(void)
{
    fprintf(stderr, "user32 stand-in: ReleaseCapture()\n");
    return 1;
}

int SendMessage(void *hwnd, int wMsg, int wParam, int lParam)
{
    fprintf(stderr, "user32 stand-in: SendMessage(hwnd=%p, wMsg=0x%X, wParam=0x%X, lParam=%d)\n",
            hwnd, wMsg, wParam, lParam);
    return 0;
}
