/*
 * Stand-in for Windows' user32 ShowScrollBar, which SearchIP calls on load to show its list's
 * vertical scroll bar. Built as libuser32.so beside ScreenControl.exe. Under Mono the window
 * system is not Windows', so there is nothing to change: it answers success.
 */
int ShowScrollBar(int hwnd, int bar, int show)
{
    (void)hwnd;
    (void)bar;
    (void)show;
    return 1;
}
