/*
 * Stand-in for Win32 calls made through P/Invoke under Mono on Linux (mapped by dllmap in the exe's .config):
 * kernel32 LoadLibrary/GetProcAddress/FreeLibrary over dlopen/dlsym/dlclose, and the DPI queries of DpiSetting
 * (user32 MonitorFromWindow, SHCore GetDpiForMonitor, gdi32 GetDeviceCaps) answered as for one 96 dpi screen,
 * and the user32 window calls of the screens (SendMessage, FindWindow), which find no Win32 window under Mono.
 */
#include <dlfcn.h>
#include <stdio.h>

#define LOGPIXELSX 88
#define LOGPIXELSY 90

void *LoadLibrary(const char *fileName) {
	char path[4096];
	char *p;
	snprintf(path, sizeof path, "%s", fileName);
	for (p = path; *p; p++) if (*p == '\\') *p = '/';
	return dlopen(path, RTLD_NOW);
}

void *GetProcAddress(void *module, const char *procName) {
	return module ? dlsym(module, procName) : NULL;
}

int FreeLibrary(void *module) {
	return module && dlclose(module) == 0;
}

/* The one screen's monitor handle. */
void *MonitorFromWindow(void *window, unsigned int flags) {
	return (void *)1;
}

/* HRESULT S_OK, 96 dpi on both axes. */
int GetDpiForMonitor(void *monitor, int dpiType, unsigned int *dpiX, unsigned int *dpiY) {
	*dpiX = 96;
	*dpiY = 96;
	return 0;
}

int GetDeviceCaps(void *hdc, int index) {
	return index == LOGPIXELSX || index == LOGPIXELSY ? 96 : 0;
}

/* Mono's windows are not Win32 windows: a message to one has nothing to act on (WM_SETREDRAW). */
void *SendMessage(void *window, int msg, int wParam, int lParam) {
	return 0;
}
void *SendMessageW(void *window, int msg, int wParam, int lParam) {
	return 0;
}

/* No Win32 window exists to be found by caption. */
void *FindWindow(const void *className, const void *windowName) {
	return 0;
}
void *FindWindowW(const void *className, const void *windowName) {
	return 0;
}
