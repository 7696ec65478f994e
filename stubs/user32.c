/* Stand-in for Windows' user32.dll, which Mono lacks: exports only SetFocus, which the login
   screen calls. There is no Win32 window to focus here, so it moves no focus and returns no
   previous window. Built as libuser32.so beside the program. */
void *SetFocus(void *hwnd)
{
    (void)hwnd;
    return 0;
}
