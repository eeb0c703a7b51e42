/* Stand-in for coredll.dll, the Windows CE system library: keybd_event only, for the keys that
   PelmeRo sends (VK_CONTROL and the letter keys). Each press or release is injected into the X
   display named by DISPLAY through the XTEST extension. Built as libcoredll.so. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

#define VK_CONTROL 0x11
#define KEYEVENTF_KEYUP 0x0002

void keybd_event(unsigned char bVk, unsigned char bScan, int dwFlags, int dwExtraInfo)
{
    static Display *display;
    KeySym sym;

    if (bVk == VK_CONTROL)
        sym = XK_Control_L;
    else if (bVk >= 'A' && bVk <= 'Z')
        sym = XK_a + (bVk - 'A');
    else
        return;
    if (!display && !(display = XOpenDisplay(NULL)))
        return;
    XTestFakeKeyEvent(display, XKeysymToKeycode(display, sym), !(dwFlags & KEYEVENTF_KEYUP), CurrentTime);
    XFlush(display);
}
