/*
 * Stand-in for the Windows DLLs urlmon.dll and user32.dll, which do not exist off Windows. The
 * build compiles this file into liburlmon.so and libuser32.so beside Note.exe, where Mono looks
 * for them. Each entry point answers as Windows does on success and does nothing else: there is
 * no urlmon session to set a user agent on, and no window manager to take a move command.
 */

/* urlmon.dll: S_OK */
int UrlMkSetSessionOption(int option, const char *buffer, int length, int reserved)
{
    return 0;
}

/* user32.dll: nonzero when the capture was released */
int ReleaseCapture(void)
{
    return 1;
}

/* user32.dll: 0, the answer of a window that handled WM_SYSCOMMAND */
int SendMessageA(int hwnd, int msg, int wparam, int lparam)
{
    return 0;
}
