/*
 * Stand-in for the two user32.dll calls that WindowsSendMessage declares and Mono lacks. No
 * Win32 window exists on this machine, so FindWindow finds none and SendMessage delivers nothing.
 */
#include <stddef.h>

void *FindWindowA(const char *className, const char *windowName)
{
    (void)className;
    (void)windowName;
    return NULL;
}

int SendMessageA(void *hWnd, int msg, int wParam, void *lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
