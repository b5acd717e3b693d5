/* Stand-in for Windows under Mono: the HID device path of setupapi.dll, hid.dll and kernel32.dll
 * (SetupDiGetClassDevs, SetupDiEnumDeviceInterfaces, SetupDiGetDeviceInterfaceDetail,
 * SetupDiDestroyDeviceInfoList, HidD_GetHidGuid, HidD_GetAttributes, CreateFile, ReadFile,
 * WriteFile, CloseHandle) and user32's RegisterDeviceNotification.
 *
 * The one HID device is the keyboard stand-in (stubs/Keyboard/keyboard.py), reached through the
 * Unix socket named by ALVOVO_KEYBOARD (default /tmp/alvovo-keyboard.sock). It is plugged in while
 * that socket file exists; its interface path is the socket path. CreateFile connects; the keyboard
 * first sends its vendor and product id (2 + 2 bytes, little-endian), then 8-byte reports, and
 * reads 8-byte reports (layouts: stubs/Keyboard/keyboard.py and HIDCommonClass.cs).
 * RegisterDeviceNotification remembers the window; a thread watches the socket file and posts
 * WM_DEVICECHANGE (537) with DBT_DEVICEARRIVAL 0x8000 / DBT_DEVICEREMOVECOMPLETE 0x8004 to it as
 * the X ClientMessage "_SWF_PostMessageAtom" {hwnd, msg, wParam, lParam} that Mono's WinForms
 * delivers to WndProc. */
#include "win32stub.h"
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <pthread.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/un.h>
#include <X11/Xlib.h>

typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { uint32_t cbSize; GUID InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { uint32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;

#define DEVICE_MAGIC 0x48494431
typedef struct { uint32_t magic; int fd, users, closed; uint16_t vid, pid; pthread_mutex_t lock; } DEVICE;
typedef struct { int count; char path[108]; } DEVINFO;

static const GUID hid_guid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };

static const char *keyboard_path(void)
{
    const char *p = getenv("ALVOVO_KEYBOARD");
    return p && *p ? p : "/tmp/alvovo-keyboard.sock";
}

static int keyboard_present(void)
{
    struct stat st;
    return stat(keyboard_path(), &st) == 0 && S_ISSOCK(st.st_mode);
}

void HidD_GetHidGuid(GUID *guid)
{
    *guid = hid_guid;
}

HANDLE SetupDiGetClassDevs(const GUID *guid, const char *enumerator, HWND parent, uint32_t flags)
{
    DEVINFO *info = calloc(1, sizeof(DEVINFO));
    strncpy(info->path, keyboard_path(), sizeof(info->path) - 1);
    info->count = keyboard_present();
    return info;
}

BOOL SetupDiEnumDeviceInterfaces(HANDLE set, void *devinfo, const GUID *guid, uint32_t index, SP_DEVICE_INTERFACE_DATA *data)
{
    DEVINFO *info = set;
    if (index >= (uint32_t)info->count)
        return 0;
    data->InterfaceClassGuid = hid_guid;
    data->Flags = 1; /* SPINT_ACTIVE */
    data->Reserved = index;
    return 1;
}

/* SP_DEVICE_INTERFACE_DETAIL_DATA: DWORD cbSize, then the path (narrow: Mono marshals Auto as UTF-8). */
BOOL SetupDiGetDeviceInterfaceDetail(HANDLE set, SP_DEVICE_INTERFACE_DATA *data, void *detail, uint32_t size, uint32_t *required, void *devinfo)
{
    DEVINFO *info = set;
    uint32_t need = 4 + strlen(info->path) + 1;
    if (required)
        *required = need;
    if (!detail || size < need)
        return 0;
    memcpy((char *)detail + 4, info->path, need - 4);
    return 1;
}

BOOL SetupDiDestroyDeviceInfoList(HANDLE set)
{
    free(set);
    return 1;
}

HANDLE CreateFile(const char *name, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, HANDLE tmpl)
{
    struct sockaddr_un addr = { .sun_family = AF_UNIX };
    uint8_t id[4];
    int fd = socket(AF_UNIX, SOCK_STREAM, 0), got = 0, n = 1;
    strncpy(addr.sun_path, name, sizeof(addr.sun_path) - 1);
    if (fd < 0 || connect(fd, (struct sockaddr *)&addr, sizeof(addr)) < 0) {
        if (fd >= 0)
            close(fd);
        return (HANDLE)(intptr_t)-1;
    }
    while (got < 4 && (n = recv(fd, id + got, 4 - got, 0)) > 0)
        got += n;
    if (got < 4) {
        close(fd);
        return (HANDLE)(intptr_t)-1;
    }
    DEVICE *dev = calloc(1, sizeof(DEVICE));
    dev->magic = DEVICE_MAGIC;
    dev->fd = fd;
    dev->vid = id[0] | id[1] << 8;
    dev->pid = id[2] | id[3] << 8;
    pthread_mutex_init(&dev->lock, NULL);
    return dev;
}

BOOL HidD_GetAttributes(HANDLE h, HIDD_ATTRIBUTES *attributes)
{
    DEVICE *dev = h;
    attributes->VendorID = dev->vid;
    attributes->ProductID = dev->pid;
    attributes->VersionNumber = 1;
    return 1;
}

/* A handle's socket is closed when the last ReadFile/WriteFile using it has returned, so a
 * reader blocked while another thread closes the handle never reads from a reused descriptor. */
static int device_enter(DEVICE *dev)
{
    int ok;
    pthread_mutex_lock(&dev->lock);
    ok = !dev->closed;
    if (ok)
        dev->users++;
    pthread_mutex_unlock(&dev->lock);
    return ok;
}

static void device_leave(DEVICE *dev)
{
    pthread_mutex_lock(&dev->lock);
    if (--dev->users == 0 && dev->closed && dev->fd >= 0) {
        close(dev->fd);
        dev->fd = -1;
    }
    pthread_mutex_unlock(&dev->lock);
}

/* One call returns one whole report, as a HID handle does; FALSE once the device is gone. */
BOOL ReadFile(HANDLE h, void *buffer, uint32_t length, uint32_t *read, void *overlapped)
{
    DEVICE *dev = h;
    uint32_t got = 0;
    int n = 1;
    if (!device_enter(dev))
        return 0;
    while (got < length && (n = recv(dev->fd, (char *)buffer + got, length - got, 0)) > 0)
        got += n;
    device_leave(dev);
    if (read)
        *read = got;
    return got == length;
}

BOOL WriteFile(HANDLE h, const void *buffer, uint32_t length, uint32_t *written, void *overlapped)
{
    DEVICE *dev = h;
    uint32_t sent = 0;
    int n = 1;
    if (!device_enter(dev))
        return 0;
    while (sent < length && (n = send(dev->fd, (const char *)buffer + sent, length - sent, MSG_NOSIGNAL)) > 0)
        sent += n;
    device_leave(dev);
    if (written)
        *written = sent;
    return sent == length;
}

BOOL CloseHandle(HANDLE h)
{
    DEVICE *dev = h;
    if (!dev || dev == (DEVICE *)(intptr_t)-1 || dev->magic != DEVICE_MAGIC)
        return 0;
    pthread_mutex_lock(&dev->lock);
    if (!dev->closed) {
        dev->closed = 1;
        shutdown(dev->fd, SHUT_RDWR);
        if (dev->users == 0) {
            close(dev->fd);
            dev->fd = -1;
        }
    }
    pthread_mutex_unlock(&dev->lock);
    return 1;
}

/* ---- device notification ---- */
static unsigned long notify_window;
static pthread_t notify_thread;
static int notify_started;

static void post_device_change(long event)
{
    Display *display = x_open();
    if (!display)
        return;
    send_client_message(display, notify_window, 537 /* WM_DEVICECHANGE */, event, 0);
    x_close();
}

static void *watch_keyboard(void *arg)
{
    int present = keyboard_present(), now;
    for (;;) {
        usleep(50000);
        now = keyboard_present();
        if (now != present) {
            present = now;
            post_device_change(now ? 0x8000 : 0x8004);
        }
    }
    return NULL;
}

HANDLE RegisterDeviceNotification(HWND recipient, void *filter, uint32_t flags)
{
    notify_window = (unsigned long)(uintptr_t)recipient;
    if (!notify_started) {
        notify_started = 1;
        pthread_create(&notify_thread, NULL, watch_keyboard, NULL);
        pthread_detach(notify_thread);
    }
    return &notify_window;
}
