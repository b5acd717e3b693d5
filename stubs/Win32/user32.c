/* Stand-in for the Windows window calls (user32, and the kernel32 thread/process/module calls the
 * program makes) under Mono on X11. A window handle is the X window id Mono gives a Control as
 * Handle; its top-level window is the ancestor that is a child of the root window.
 * - SendMessage(WM_SYSCOMMAND, SC_MOVE...) moves the window with the pointer until the button is up.
 * - Other messages go to the window as the ClientMessage "_SWF_PostMessageAtom" Mono's WinForms
 *   turns into a call of the control's WndProc (also across processes).
 * - SetWindowsHookEx(WH_KEYBOARD_LL) reports every key of the display from its return on, read
 *   through the X RECORD extension on its own thread and connections, as WM_KEYDOWN/WM_KEYUP with
 *   a KBDLLHOOKSTRUCT.
 * - A window's scroll bar information is what SetScrollInfo last set for it (read by GetScrollInfo).
 * - As on Windows, an owned window (WM_TRANSIENT_FOR, set by Mono for Form.Owner) stays above its
 *   owner and is hidden while the owner is minimised, a click on a top-level window activates it (raises it and gives it the input focus,
 *   which Mono takes as the active window), and minimising hides it until it is activated again:
 *   a thread started when the library loads restacks them whenever top-level windows change, sees
 *   each button press first (one process per display) and answers the iconify and activate
 *   requests Mono sends to the root window. */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/XF86keysym.h>
#include <X11/extensions/record.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <malloc.h>
#include <dlfcn.h>
#include <sys/syscall.h>
#include "win32stub.h"

#define WM_KEYDOWN 0x100
#define WM_KEYUP 0x101
#define WM_SYSKEYDOWN 0x104
#define WM_SYSKEYUP 0x105
#define WM_SYSCOMMAND 0x112
#define SC_MOVE 0xF010
#define WH_KEYBOARD_LL 13
#define LLKHF_EXTENDED 0x01
#define LLKHF_ALTDOWN 0x20
#define LLKHF_UP 0x80

/* ---- 本库自己的 X 连接（同步调用共用，加锁） ---- */

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *x_dpy;
static int x_failed;                                   /* 本连接上出现过 X 错误 */
static int (*x_prev_handler)(Display *, XErrorEvent *);

/* 本库连接上的错误（如句柄已失效）只记下，其余交给原来的处理函数（Mono 的） */
static int x_error(Display *d, XErrorEvent *e)
{
    if (d == x_dpy) {
        x_failed = 1;
        return 0;
    }
    return x_prev_handler ? x_prev_handler(d, e) : 0;
}

Display *x_open(void)
{
    pthread_mutex_lock(&x_lock);
    if (!x_dpy) {
        x_dpy = XOpenDisplay(NULL);
        if (x_dpy)
            x_prev_handler = XSetErrorHandler(x_error);
    }
    if (!x_dpy)
        pthread_mutex_unlock(&x_lock);
    x_failed = 0;
    return x_dpy;
}

void x_close(void)
{
    pthread_mutex_unlock(&x_lock);
}

/* 窗口所在的顶层窗口（根窗口的子窗口；有窗口管理器时是它的外框） */
static Window toplevel(Display *d, Window w)
{
    Window root, parent, *children;
    unsigned int n;
    while (XQueryTree(d, w, &root, &parent, &children, &n)) {
        if (children)
            XFree(children);
        if (parent == root || parent == None)
            return w;
        w = parent;
    }
    return None;
}

void send_client_message(Display *d, Window w, long msg, long wparam, long lparam)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = w;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)w;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wparam;
    ev.xclient.data.l[3] = lparam;
    XSendEvent(d, w, False, NoEventMask, &ev);
    XSync(d, False);
}

/* 按住鼠标键拖动窗口，直到松开（Windows 的移动循环） */
static void drag_move(Display *d, Window w)
{
    Window top = toplevel(d, w), root, child;
    int px, py, wx, wy, ox, oy, lx, ly;
    unsigned int mask;
    if (top == None || !XQueryPointer(d, top, &root, &child, &px, &py, &wx, &wy, &mask))
        return;
    XTranslateCoordinates(d, top, root, 0, 0, &ox, &oy, &child);
    ox = px - ox;
    oy = py - oy;
    lx = px;
    ly = py;
    while (mask & (Button1Mask | Button2Mask | Button3Mask)) {
        if (px != lx || py != ly) {
            XMoveWindow(d, top, px - ox, py - oy);
            XFlush(d);
            lx = px;
            ly = py;
        }
        usleep(5000);
        if (!XQueryPointer(d, top, &root, &child, &px, &py, &wx, &wy, &mask))
            break;
    }
    XSync(d, False);
}

BOOL ReleaseCapture(void)
{
    return 1;
}

int SendMessage(HWND hWnd, int Msg, int wParam, int lParam)
{
    Display *d = x_open();
    if (!d)
        return 0;
    if (Msg == WM_SYSCOMMAND && (wParam & 0xFFF0) == SC_MOVE)
        drag_move(d, (Window)hWnd);
    else
        send_client_message(d, (Window)hWnd, Msg, wParam, lParam);
    x_close();
    return 0;
}

BOOL PostMessage(HWND hWnd, int Msg, int wParam, int lParam)
{
    Display *d = x_open();
    BOOL ok;
    if (!d)
        return 0;
    send_client_message(d, (Window)hWnd, Msg, wParam, lParam);
    ok = !x_failed;
    x_close();
    return ok;
}

/* 窗口标题：_NET_WM_NAME（UTF-8），没有时 WM_NAME */
static int title_is(Display *d, Window w, const char *name)
{
    Atom type;
    int format, same = 0;
    unsigned long n, after;
    unsigned char *prop = NULL;
    char *wm_name = NULL;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False,
                           XInternAtom(d, "UTF8_STRING", False), &type, &format, &n, &after, &prop) == Success
        && prop && n) {
        same = strcmp((char *)prop, name) == 0;
        XFree(prop);
        return same;
    }
    if (prop)
        XFree(prop);
    if (XFetchName(d, w, &wm_name) && wm_name) {
        same = strcmp(wm_name, name) == 0;
        XFree(wm_name);
    }
    return same;
}

static int class_is(Display *d, Window w, const char *name)
{
    XClassHint hint;
    int same = 0;
    if (!XGetClassHint(d, w, &hint))
        return 0;
    same = (hint.res_class && strcmp(hint.res_class, name) == 0) || (hint.res_name && strcmp(hint.res_name, name) == 0);
    XFree(hint.res_name);
    XFree(hint.res_class);
    return same;
}

/* Mono 给窗体的句柄是带标题的窗口的（唯一）子窗口 */
static Window first_child(Display *d, Window w)
{
    Window r, p, *cc = NULL, c = w;
    unsigned int m;
    if (XQueryTree(d, w, &r, &p, &cc, &m) && m > 0)
        c = cc[0];
    if (cc)
        XFree(cc);
    return c;
}

/* 顶层窗口（或窗口管理器的外框）里带标题的窗口对应的句柄 */
static Window form_handle(Display *d, Window top)
{
    char *name = NULL;
    Window w = top;
    int depth;
    for (depth = 0; depth < 3 && w != None; depth++) {
        if (XFetchName(d, w, &name) && name) {
            XFree(name);
            return first_child(d, w);
        }
        w = first_child(d, w);
    }
    return first_child(d, top);
}

/* 在 w 及其下 depth 层里找标题相符的窗口，返回它的句柄 */
static Window find_titled(Display *d, Window w, const char *cls, const char *name, int depth)
{
    Window root, parent, *children = NULL, found = None;
    unsigned int n, i;
    if (!XQueryTree(d, w, &root, &parent, &children, &n))
        return None;
    for (i = 0; i < n && found == None; i++) {
        Window c = children[i];
        if ((name && title_is(d, c, name)) || (!name && cls && class_is(d, c, cls)))
            found = first_child(d, c);
        else if (depth > 0)
            found = find_titled(d, c, cls, name, depth - 1);
    }
    if (children)
        XFree(children);
    return found;
}

HWND FindWindow(const char *lpClassName, const char *lpWindowName)
{
    Display *d = x_open();
    Window w = None;
    if (!d)
        return NULL;
    if (lpWindowName || lpClassName)
        w = find_titled(d, DefaultRootWindow(d), lpClassName, lpWindowName, 2);
    x_close();
    return (HWND)w;
}

/* 没有窗口管理器也没有焦点窗口时，前台是最上面的一个显示着的顶层窗口 */
static Window topmost(Display *d)
{
    Window root, parent, *children = NULL, w = None;
    unsigned int n;
    XWindowAttributes a;
    if (!XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &n))
        return None;
    while (n-- > 0 && w == None)
        if (XGetWindowAttributes(d, children[n], &a) && a.map_state == IsViewable && a.width > 1)
            w = children[n];
    if (children)
        XFree(children);
    return w;
}

HWND GetForegroundWindow(void)
{
    Display *d = x_open();
    Window w = None;
    Atom type;
    int format, revert;
    unsigned long n, after;
    unsigned char *prop = NULL;
    if (!d)
        return NULL;
    if (XGetWindowProperty(d, DefaultRootWindow(d), XInternAtom(d, "_NET_ACTIVE_WINDOW", False), 0, 1, False,
                           XA_WINDOW, &type, &format, &n, &after, &prop) == Success && prop && n)
        w = *(Window *)prop;
    if (prop)
        XFree(prop);
    if (w == None) {
        XGetInputFocus(d, &w, &revert);
        if (w == PointerRoot || w == DefaultRootWindow(d))
            w = None;
    }
    if (w == None)
        w = topmost(d);
    if (w != None)
        w = form_handle(d, toplevel(d, w));
    x_close();
    return (HWND)w;
}

/* 窗口所属进程（顶层窗口的 _NET_WM_PID）；Linux 上进程主线程的线程号等于进程号 */
int GetWindowThreadProcessId(HWND hWnd, int *lpdwProcessId)
{
    Display *d = x_open();
    Window top;
    int pid = 0;
    Atom type;
    int format;
    unsigned long n, after;
    unsigned char *prop = NULL;
    if (!d)
        return 0;
    top = hWnd ? toplevel(d, (Window)hWnd) : None;
    if (top != None
        && XGetWindowProperty(d, top, XInternAtom(d, "_NET_WM_PID", False), 0, 1, False, XA_CARDINAL,
                              &type, &format, &n, &after, &prop) == Success && prop && n)
        pid = (int)*(long *)prop;
    if (prop)
        XFree(prop);
    x_close();
    if (lpdwProcessId)
        *lpdwProcessId = pid;
    return pid;
}

int GetCurrentThreadId(void)
{
    return (int)syscall(SYS_gettid);
}

/* X 的输入焦点按显示而不按线程，没有可连接的输入队列 */
BOOL AttachThreadInput(int idAttach, int idAttachTo, BOOL fAttach)
{
    return idAttach != 0 && idAttachTo != 0 && idAttach != idAttachTo;
}

/* 提到最上面并取得输入焦点（激活） */
BOOL BringWindowToTop(HWND hWnd)
{
    Display *d = x_open();
    XWindowAttributes a;
    Window top;
    BOOL ok;
    if (!d)
        return 0;
    top = toplevel(d, (Window)hWnd);
    if (top != None && XGetWindowAttributes(d, top, &a)) {
        XRaiseWindow(d, top);
        if (a.map_state == IsViewable)
            XSetInputFocus(d, top, RevertToParent, CurrentTime);
        XSync(d, False);
    }
    ok = top != None && !x_failed;
    x_close();
    return ok;
}

typedef struct {
    unsigned int cbSize, fMask;
    int nMin, nMax;
    unsigned int nPage;
    int nPos, nTrackPos;
} SCROLLINFO;

#define SIF_RANGE 0x1
#define SIF_PAGE 0x2
#define SIF_POS 0x4
#define SIF_TRACKPOS 0x10

/* 窗口的滚动条信息：SetScrollInfo 记下，GetScrollInfo 读回（控件自己的滚动条由 Mono 画，这里只有设置过的） */
static struct {
    Window hwnd;
    int bar;
    SCROLLINFO si;
} scroll[64];
static int scroll_next;
static pthread_mutex_t scroll_lock = PTHREAD_MUTEX_INITIALIZER;

static int scroll_slot(HWND hWnd, int nBar, int add)
{
    int i;
    for (i = 0; i < 64; i++)
        if (scroll[i].hwnd == (Window)hWnd && scroll[i].bar == nBar)
            return i;
    if (!add)
        return -1;
    i = scroll_next;
    scroll_next = (scroll_next + 1) % 64;
    memset(&scroll[i], 0, sizeof scroll[i]);
    scroll[i].hwnd = (Window)hWnd;
    scroll[i].bar = nBar;
    return i;
}

/* 返回设置后滑块的位置（按范围和页长截取） */
int SetScrollInfo(HWND hWnd, int nBar, SCROLLINFO *lpsi, BOOL bRedraw)
{
    SCROLLINFO *si;
    int max, pos;
    pthread_mutex_lock(&scroll_lock);
    si = &scroll[scroll_slot(hWnd, nBar, 1)].si;
    if (lpsi->fMask & SIF_RANGE) {
        si->nMin = lpsi->nMin;
        si->nMax = lpsi->nMax;
        if (si->nMin > si->nMax)                       /* 无效的范围当作 0..0 */
            si->nMin = si->nMax = 0;
    }
    if (lpsi->fMask & SIF_PAGE)
        si->nPage = lpsi->nPage;
    if (lpsi->fMask & SIF_POS)
        si->nPos = lpsi->nPos;
    if (si->nPage > (unsigned int)(si->nMax - si->nMin + 1))
        si->nPage = si->nMax - si->nMin + 1;
    max = si->nMax - (si->nPage > 0 ? (int)si->nPage - 1 : 0);
    if (si->nPos > max)
        si->nPos = max;
    if (si->nPos < si->nMin)
        si->nPos = si->nMin;
    pos = si->nPos;
    pthread_mutex_unlock(&scroll_lock);
    return pos;
}

BOOL GetScrollInfo(HWND hWnd, int nBar, SCROLLINFO *lpsi)
{
    int i;
    pthread_mutex_lock(&scroll_lock);
    i = scroll_slot(hWnd, nBar, 0);
    if (i >= 0) {
        if (lpsi->fMask & SIF_RANGE) {
            lpsi->nMin = scroll[i].si.nMin;
            lpsi->nMax = scroll[i].si.nMax;
        }
        if (lpsi->fMask & SIF_PAGE)
            lpsi->nPage = scroll[i].si.nPage;
        if (lpsi->fMask & SIF_POS)
            lpsi->nPos = scroll[i].si.nPos;
        if (lpsi->fMask & SIF_TRACKPOS)
            lpsi->nTrackPos = scroll[i].si.nPos;
    }
    pthread_mutex_unlock(&scroll_lock);
    return i >= 0;
}

/* 收缩工作集：把空闲的堆内存还给系统 */
BOOL SetProcessWorkingSetSize(HANDLE hProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize)
{
    malloc_trim(0);
    return 1;
}

HANDLE GetModuleHandle(const char *lpModuleName)
{
    return dlopen(NULL, RTLD_LAZY);
}

/* ---- 窗口管理：被拥有的窗口跟着拥有者；点击激活；最小化 ---- */

static int viewable(Display *d, Window w)
{
    XWindowAttributes a;
    return XGetWindowAttributes(d, w, &a) && a.map_state == IsViewable;
}

/* 最小化的记号：_NET_WM_STATE 只有 _NET_WM_STATE_HIDDEN（Mono 由它认作最小化） */
static int is_hidden(Display *d, Window w)
{
    Atom type;
    int format, hidden;
    unsigned long n, after;
    unsigned char *prop = NULL;
    hidden = XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_STATE", False), 0, 1, False, XA_ATOM, &type, &format,
                                &n, &after, &prop) == Success
             && prop && n == 1 && *(Atom *)prop == XInternAtom(d, "_NET_WM_STATE_HIDDEN", False);
    if (prop)
        XFree(prop);
    return hidden;
}

/* 收起窗口并记为最小化，或去掉记号重新显示 */
static void set_hidden(Display *d, Window w, int hide)
{
    Atom state = XInternAtom(d, "_NET_WM_STATE", False), hidden = XInternAtom(d, "_NET_WM_STATE_HIDDEN", False);
    if (hide) {
        XChangeProperty(d, w, state, XA_ATOM, 32, PropModeReplace, (unsigned char *)&hidden, 1);
        XUnmapWindow(d, w);
    } else {
        XDeleteProperty(d, w, state);
        XMapWindow(d, w);
    }
}

/* 被拥有的窗口跟着拥有者：拥有者最小化时一起收起、恢复时一起显示，显示着的不压在拥有者下面；返回是否动过 */
static int follow_owners(Display *d)
{
    Window root, parent, *c = NULL, owner;
    unsigned int n, i, j;
    int moved = 0;
    XGrabServer(d);                                    /* 查询期间窗口不会消失 */
    if (XQueryTree(d, DefaultRootWindow(d), &root, &parent, &c, &n))
        for (i = 0; i < n && !moved; i++)              /* 由下到上 */
            if (XGetTransientForHint(d, c[i], &owner))
                for (j = 0; j < n && !moved; j++)
                    if (c[j] == owner && j != i) {
                        if (viewable(d, c[i]) && is_hidden(d, owner))
                            set_hidden(d, c[i], 1);
                        else if (!viewable(d, c[i]) && is_hidden(d, c[i]) && viewable(d, owner))
                            set_hidden(d, c[i], 0);
                        else if (viewable(d, c[i]) && j > i)
                            XRaiseWindow(d, c[i]);
                        else
                            continue;
                        moved = 1;
                    }
    XUngrabServer(d);
    XFlush(d);
    if (c)
        XFree(c);
    return moved;
}

/* 窗口管理器对顶层窗口 top（还在、不是弹出菜单一类）做的事：CLICKED 点中、ACTIVATE 程序要激活时，提到
 * 最上面并取得输入焦点（最小化了的先显示出来）；ICONIFY 最小化 */
enum { CLICKED, ACTIVATE, ICONIFY };

static void manage(Display *d, Window top, int what)
{
    Window root, parent, *c = NULL;
    unsigned int n, i;
    XWindowAttributes a;
    XGrabServer(d);                                    /* 期间窗口不会消失 */
    if (top != None && XQueryTree(d, DefaultRootWindow(d), &root, &parent, &c, &n))
        for (i = 0; i < n; i++)
            if (c[i] == top && XGetWindowAttributes(d, top, &a) && !a.override_redirect) {
                if (what == ICONIFY)
                    set_hidden(d, top, 1);
                else if (what == ACTIVATE && is_hidden(d, top))
                    set_hidden(d, top, 0);
                if (what != ICONIFY && viewable(d, top)) {
                    XRaiseWindow(d, top);
                    XSetInputFocus(d, top, RevertToParent, CurrentTime);
                }
            }
    XUngrabServer(d);
    if (c)
        XFree(c);
}

static void *keep_owned_above(void *arg)
{
    Display *d = XOpenDisplay(NULL);
    Window root;
    Atom one, change_state, active;
    XEvent ev;
    if (!d)
        return NULL;
    root = DefaultRootWindow(d);
    change_state = XInternAtom(d, "WM_CHANGE_STATE", False);
    active = XInternAtom(d, "_NET_ACTIVE_WINDOW", False);
    XSelectInput(d, root, SubstructureNotifyMask);
    /* 点击即激活：每个显示只由一个进程截住鼠标键（先看一眼，再放行给窗口） */
    one = XInternAtom(d, "_WIN32STUB_ACTIVATE", False);
    if (XGetSelectionOwner(d, one) == None) {
        XSetSelectionOwner(d, one, XCreateSimpleWindow(d, root, 0, 0, 1, 1, 0, 0, 0), CurrentTime);
        XGrabButton(d, AnyButton, AnyModifier, root, False, ButtonPressMask, GrabModeSync, GrabModeAsync, None, None);
    }
    for (;;) {
        XNextEvent(d, &ev);
        if (ev.type == ButtonPress) {
            manage(d, ev.xbutton.subwindow, CLICKED);
            XAllowEvents(d, ReplayPointer, CurrentTime);
        }
        /* 最小化：XIconifyWindow 给根窗口发 WM_CHANGE_STATE；激活：Mono 给根窗口发 _NET_ACTIVE_WINDOW */
        if (ev.type == ClientMessage && ev.xclient.message_type == change_state && ev.xclient.data.l[0] == IconicState)
            manage(d, ev.xclient.window, ICONIFY);
        if (ev.type == ClientMessage && ev.xclient.message_type == active)
            manage(d, ev.xclient.window, ACTIVATE);
        if (!XPending(d))                              /* 一批变化之后整理一次 */
            while (follow_owners(d))
                ;
        XFlush(d);
    }
    return NULL;
}

__attribute__((constructor)) static void start_owned_watch(void)
{
    pthread_t t;
    if (getenv("DISPLAY") && pthread_create(&t, NULL, keep_owned_above, NULL) == 0)
        pthread_detach(t);
}

/* ---- 低级键盘钩子 ---- */

typedef int (*HOOKPROC)(int nCode, int wParam, void *lParam);

typedef struct {
    int vkCode, scanCode, flags, time;
    void *dwExtraInfo;
} KBDLLHOOKSTRUCT;

typedef struct {
    HOOKPROC proc;
    Display *ctrl, *data;                              /* RECORD 要两个连接 */
    XRecordContext ctx;
    pthread_t thread;
    pthread_mutex_t lock;                              /* ctrl 连接两个线程都用 */
    int orphan;                                        /* 已卸下，记录线程结束时收尾 */
    int started;                                       /* 记录已开始（或没能开始） */
    pthread_cond_t start;
    int alt, ctrl_down;                                /* 按下的 Alt / Ctrl 键数 */
    unsigned int numlock;
} HOOK;

/* X 键符号 → Windows 虚拟键码；*ext 为扩展键标志 */
static int vk_of(KeySym k, int *ext)
{
    static const struct { KeySym sym; unsigned char vk, ext; } t[] = {
        {XK_BackSpace, 0x08, 0}, {XK_Tab, 0x09, 0}, {XK_ISO_Left_Tab, 0x09, 0}, {XK_Return, 0x0D, 0},
        {XK_KP_Enter, 0x0D, 1}, {XK_Pause, 0x13, 0}, {XK_Caps_Lock, 0x14, 0}, {XK_Escape, 0x1B, 0},
        {XK_space, 0x20, 0}, {XK_Prior, 0x21, 1}, {XK_Next, 0x22, 1}, {XK_End, 0x23, 1}, {XK_Home, 0x24, 1},
        {XK_Left, 0x25, 1}, {XK_Up, 0x26, 1}, {XK_Right, 0x27, 1}, {XK_Down, 0x28, 1}, {XK_Print, 0x2C, 1},
        {XK_Insert, 0x2D, 1}, {XK_Delete, 0x2E, 1}, {XK_KP_Prior, 0x21, 0}, {XK_KP_Next, 0x22, 0},
        {XK_KP_End, 0x23, 0}, {XK_KP_Home, 0x24, 0}, {XK_KP_Left, 0x25, 0}, {XK_KP_Up, 0x26, 0},
        {XK_KP_Right, 0x27, 0}, {XK_KP_Down, 0x28, 0}, {XK_KP_Insert, 0x2D, 0}, {XK_KP_Delete, 0x2E, 0},
        {XK_KP_Begin, 0x0C, 0}, {XK_Super_L, 0x5B, 1}, {XK_Super_R, 0x5C, 1}, {XK_Menu, 0x5D, 1},
        {XK_KP_Multiply, 0x6A, 0}, {XK_KP_Add, 0x6B, 0}, {XK_KP_Separator, 0x6C, 0},
        {XK_KP_Subtract, 0x6D, 0}, {XK_KP_Decimal, 0x6E, 0}, {XK_KP_Divide, 0x6F, 1},
        {XK_Num_Lock, 0x90, 1}, {XK_Scroll_Lock, 0x91, 0}, {XK_Shift_L, 0xA0, 0}, {XK_Shift_R, 0xA1, 0},
        {XK_Control_L, 0xA2, 0}, {XK_Control_R, 0xA3, 1}, {XK_Alt_L, 0xA4, 0}, {XK_Meta_L, 0xA4, 0},
        {XK_Alt_R, 0xA5, 1}, {XK_ISO_Level3_Shift, 0xA5, 1}, {XK_semicolon, 0xBA, 0}, {XK_equal, 0xBB, 0},
        {XK_comma, 0xBC, 0}, {XK_minus, 0xBD, 0}, {XK_period, 0xBE, 0}, {XK_slash, 0xBF, 0},
        {XK_grave, 0xC0, 0}, {XK_bracketleft, 0xDB, 0}, {XK_backslash, 0xDC, 0}, {XK_bracketright, 0xDD, 0},
        {XK_apostrophe, 0xDE, 0}, {XK_less, 0xE2, 0},
        {XF86XK_AudioMute, 0xAD, 1}, {XF86XK_AudioLowerVolume, 0xAE, 1}, {XF86XK_AudioRaiseVolume, 0xAF, 1},
        {XF86XK_AudioNext, 0xB0, 1}, {XF86XK_AudioPrev, 0xB1, 1}, {XF86XK_AudioStop, 0xB2, 1},
        {XF86XK_AudioPlay, 0xB3, 1}, {XF86XK_Mail, 0xB4, 1}, {XF86XK_HomePage, 0xAC, 1},
    };
    size_t i;
    *ext = 0;
    if (k >= XK_a && k <= XK_z)
        return 'A' + (int)(k - XK_a);
    if (k >= XK_A && k <= XK_Z)
        return 'A' + (int)(k - XK_A);
    if (k >= XK_0 && k <= XK_9)
        return '0' + (int)(k - XK_0);
    if (k >= XK_KP_0 && k <= XK_KP_9)
        return 0x60 + (int)(k - XK_KP_0);
    if (k >= XK_F1 && k <= XK_F24)
        return 0x70 + (int)(k - XK_F1);
    for (i = 0; i < sizeof t / sizeof t[0]; i++)
        if (t[i].sym == k) {
            *ext = t[i].ext;
            return t[i].vk;
        }
    return 0;
}

/* 扫描码：evdev 键码减 8 即 PC 第一套扫描码；扩展键取 E0 之后的字节 */
static int scan_of(int keycode)
{
    static const unsigned char ext[][2] = {
        {96, 0x1C}, {97, 0x1D}, {98, 0x35}, {99, 0x37}, {100, 0x38}, {102, 0x47}, {103, 0x48}, {104, 0x49},
        {105, 0x4B}, {106, 0x4D}, {107, 0x4F}, {108, 0x50}, {109, 0x51}, {110, 0x52}, {111, 0x53},
        {119, 0x45}, {125, 0x5B}, {126, 0x5C}, {127, 0x5D},
    };
    int code = keycode - 8;
    size_t i;
    if (code > 0 && code < 89)
        return code;
    for (i = 0; i < sizeof ext / sizeof ext[0]; i++)
        if (ext[i][0] == code)
            return ext[i][1];
    return 0;
}

static void on_record(XPointer arg, XRecordInterceptData *r)
{
    HOOK *h = (HOOK *)arg;
    const unsigned char *ev = r->data;
    if (r->category == XRecordStartOfData) {
        pthread_mutex_lock(&h->lock);
        h->started = 1;
        pthread_cond_signal(&h->start);
        pthread_mutex_unlock(&h->lock);
    }
    if (r->category == XRecordFromServer && ev && ((ev[0] & 0x7F) == KeyPress || (ev[0] & 0x7F) == KeyRelease)) {
        int up = (ev[0] & 0x7F) == KeyRelease, ext, vk, alt, msg;
        XkbStateRec st;
        KeySym k;
        KBDLLHOOKSTRUCT kb;
        pthread_mutex_lock(&h->lock);
        XkbGetState(h->ctrl, XkbUseCoreKbd, &st);
        /* 小键盘按 NumLock 取数字或光标键 */
        k = XkbKeycodeToKeysym(h->ctrl, ev[1], 0, (st.locked_mods & h->numlock) ? 1 : 0);
        if (!IsKeypadKey(k) && !IsPrivateKeypadKey(k))
            k = XkbKeycodeToKeysym(h->ctrl, ev[1], 0, 0);
        pthread_mutex_unlock(&h->lock);
        vk = vk_of(k, &ext);
        if (vk == 0xA4 || vk == 0xA5)
            h->alt += up ? (h->alt > 0 ? -1 : 0) : 1;
        if (vk == 0xA2 || vk == 0xA3)
            h->ctrl_down += up ? (h->ctrl_down > 0 ? -1 : 0) : 1;
        alt = h->alt > 0;
        /* Alt 按下时（没有 Ctrl）是系统键；松开 Alt 本身是 WM_KEYUP */
        if (up)
            msg = alt && !h->ctrl_down && vk != 0xA4 && vk != 0xA5 ? WM_SYSKEYUP : WM_KEYUP;
        else
            msg = (alt && !h->ctrl_down) || vk == 0x79 ? WM_SYSKEYDOWN : WM_KEYDOWN;
        kb.vkCode = vk;
        kb.scanCode = scan_of(ev[1]);
        kb.flags = (ext ? LLKHF_EXTENDED : 0) | (alt ? LLKHF_ALTDOWN : 0) | (up ? LLKHF_UP : 0);
        memcpy(&kb.time, ev + 4, 4);
        kb.dwExtraInfo = NULL;
        if (vk)
            h->proc(0, msg, &kb);
    }
    XRecordFreeData(r);
}

static void free_hook(HOOK *h)
{
    XRecordFreeContext(h->ctrl, h->ctx);
    XCloseDisplay(h->data);
    XCloseDisplay(h->ctrl);
    pthread_mutex_destroy(&h->lock);
    pthread_cond_destroy(&h->start);
    free(h);
}

static void *record_thread(void *arg)
{
    HOOK *h = (HOOK *)arg;
    XRecordEnableContext(h->data, h->ctx, on_record, (XPointer)h);
    pthread_mutex_lock(&h->lock);                      /* 等卸钩子的线程放开 h */
    h->started = 1;
    pthread_cond_signal(&h->start);
    pthread_mutex_unlock(&h->lock);
    if (h->orphan)
        free_hook(h);
    return NULL;
}

HANDLE SetWindowsHookEx(int idHook, HOOKPROC lpfn, HANDLE hMod, int dwThreadId)
{
    HOOK *h;
    XRecordRange *range;
    XRecordClientSpec all = XRecordAllClients;
    int major, minor;
    if (idHook != WH_KEYBOARD_LL || !lpfn)
        return NULL;
    h = calloc(1, sizeof *h);
    h->proc = lpfn;
    pthread_mutex_init(&h->lock, NULL);
    pthread_cond_init(&h->start, NULL);
    h->ctrl = XOpenDisplay(NULL);
    h->data = XOpenDisplay(NULL);
    if (!h->ctrl || !h->data || !XRecordQueryVersion(h->ctrl, &major, &minor))
        goto fail;
    range = XRecordAllocRange();
    range->device_events.first = KeyPress;
    range->device_events.last = KeyRelease;
    h->ctx = XRecordCreateContext(h->ctrl, 0, &all, 1, &range, 1);
    XFree(range);
    if (!h->ctx)
        goto fail;
    h->numlock = XkbKeysymToModifiers(h->ctrl, XK_Num_Lock);
    XSync(h->ctrl, False);
    if (pthread_create(&h->thread, NULL, record_thread, h) != 0) {
        XRecordFreeContext(h->ctrl, h->ctx);
        goto fail;
    }
    /* 像 Windows 一样，返回时钩子已在收键 */
    pthread_mutex_lock(&h->lock);
    while (!h->started)
        pthread_cond_wait(&h->start, &h->lock);
    pthread_mutex_unlock(&h->lock);
    return h;
fail:
    if (h->ctrl)
        XCloseDisplay(h->ctrl);
    if (h->data)
        XCloseDisplay(h->data);
    pthread_mutex_destroy(&h->lock);
    pthread_cond_destroy(&h->start);
    free(h);
    return NULL;
}

BOOL UnhookWindowsHookEx(HANDLE hhk)
{
    HOOK *h = (HOOK *)hhk;
    pthread_t thread;
    if (!h)
        return 0;
    thread = h->thread;
    /* 不等记录线程：它可能正等着本线程执行钩子过程；它结束时自己收尾 */
    pthread_mutex_lock(&h->lock);
    h->orphan = 1;
    XRecordDisableContext(h->ctrl, h->ctx);
    XSync(h->ctrl, False);
    pthread_mutex_unlock(&h->lock);
    pthread_detach(thread);
    return 1;
}

int CallNextHookEx(HANDLE hhk, int nCode, int wParam, void *lParam)
{
    return 0;
}
