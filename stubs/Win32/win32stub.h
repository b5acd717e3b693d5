/* Stand-in for Windows under Mono: shared declarations of the stub library. */
#ifndef WIN32STUB_H
#define WIN32STUB_H
#include <stdint.h>
typedef int BOOL;
typedef void *HANDLE;
typedef void *HWND;
#endif
