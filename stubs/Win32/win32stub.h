/* Stand-in for Windows under Mono: shared declarations of the stub library. */
#ifndef WIN32STUB_H
#define WIN32STUB_H
#include <stdint.h>
typedef int BOOL;
typedef void *HANDLE;
typedef void *HWND;

/* user32.c: the library's own X connection (locked; X errors on it are only noted) */
#include <X11/Xlib.h>
Display *x_open(void);
void x_close(void);
void send_client_message(Display *d, Window w, long msg, long wparam, long lparam);
#endif
