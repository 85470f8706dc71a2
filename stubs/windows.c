/* Stand-in for Windows' own window manager calls (dwmapi.dll, UxTheme.dll, user32.dll), which Linux
   does not have. It is not the real thing: it exports only the functions that src/BrowserWindow.cs
   imports and does nothing but answer as Windows answers a call that went well. The build makes
   libdwmapi.so, libUxTheme.so and libuser32.so of it, where Mono looks for those three DLLs. */

/* dwmapi.dll: S_OK */
int DwmExtendFrameIntoClientArea(void *hWnd, void *margins)
{
    return 0;
}

/* UxTheme.dll: S_OK */
int SetWindowThemeAttribute(void *hWnd, int attribute, void *options, unsigned int size)
{
    return 0;
}

/* user32.dll: TRUE */
int ReleaseCapture(void)
{
    return 1;
}

/* user32.dll: the message is not handled here, so 0 */
int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}
