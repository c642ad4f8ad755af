/*
 * Stand-in for Windows' global hotkey service (user32.dll's RegisterHotKey and UnregisterHotKey)
 * under Mono on X11. Mono binds [DllImport("user32.dll")] to this library as libuser32.so found on
 * LD_LIBRARY_PATH. Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11 -lpthread
 *
 * A registered combination is grabbed on the X root window from this library's own X connection;
 * a press of it is posted to the registering window as WM_HOTKEY through Mono's X11 driver, which
 * turns a "_SWF_PostMessageAtom" ClientMessage into that window message.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 1
#define MOD_CONTROL 2
#define MOD_SHIFT 4
#define MAX_HOTKEYS 64

struct hotkey { Window window; int id; unsigned int modifiers, vk, state; KeyCode keycode; };

static Display *display;
static Atom post_message_atom;
static struct hotkey hotkeys[MAX_HOTKEYS];
static int hotkey_count;
static int grab_refused;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static KeySym keysym_of(unsigned int vk)
{
    if ((vk >= '0' && vk <= '9') || (vk >= 'A' && vk <= 'Z'))
        return vk;
    if (vk >= 0x70 && vk <= 0x87) /* VK_F1 to VK_F24 */
        return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

static void post_hotkey(const struct hotkey *hotkey)
{
    XEvent event = { 0 };
    event.xclient.type = ClientMessage;
    event.xclient.window = hotkey->window;
    event.xclient.message_type = post_message_atom;
    event.xclient.format = 32;
    event.xclient.data.l[0] = hotkey->window;
    event.xclient.data.l[1] = WM_HOTKEY;
    event.xclient.data.l[2] = hotkey->id;
    event.xclient.data.l[3] = (hotkey->vk << 16) | hotkey->modifiers;
    XSendEvent(display, hotkey->window, False, NoEventMask, &event);
}

static void *listen_for_presses(void *unused)
{
    struct pollfd connection = { ConnectionNumber(display), POLLIN, 0 };
    for (;;) {
        poll(&connection, 1, -1);
        pthread_mutex_lock(&lock);
        while (XPending(display)) {
            XEvent event;
            XNextEvent(display, &event);
            if (event.type != KeyPress)
                continue;
            unsigned int state = event.xkey.state & (ControlMask | Mod1Mask | ShiftMask);
            for (int i = 0; i < hotkey_count; i++)
                if (hotkeys[i].keycode == event.xkey.keycode && hotkeys[i].state == state)
                    post_hotkey(&hotkeys[i]);
        }
        XFlush(display);
        pthread_mutex_unlock(&lock);
    }
    return unused;
}

static int on_error(Display *d, XErrorEvent *error)
{
    if (error->error_code == BadAccess)
        grab_refused = 1;
    return 0;
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    int result = 0;
    pthread_mutex_lock(&lock);
    if (!display && (display = XOpenDisplay(NULL))) {
        pthread_t listener;
        post_message_atom = XInternAtom(display, "_SWF_PostMessageAtom", False);
        pthread_create(&listener, NULL, listen_for_presses, NULL);
    }
    KeySym keysym = keysym_of(vk);
    KeyCode keycode = display && keysym != NoSymbol ? XKeysymToKeycode(display, keysym) : 0;
    if (keycode && hotkey_count < MAX_HOTKEYS) {
        unsigned int state = (modifiers & MOD_ALT ? Mod1Mask : 0) | (modifiers & MOD_CONTROL ? ControlMask : 0)
            | (modifiers & MOD_SHIFT ? ShiftMask : 0);
        /* Another client holding the combination makes the server refuse the grab with BadAccess. */
        int (*previous_handler)(Display *, XErrorEvent *) = XSetErrorHandler(on_error);
        grab_refused = 0;
        XGrabKey(display, keycode, state, DefaultRootWindow(display), False, GrabModeAsync, GrabModeAsync);
        XSync(display, False);
        XSetErrorHandler(previous_handler);
        if (!grab_refused) {
            hotkeys[hotkey_count++] = (struct hotkey) { (Window)hwnd, id, modifiers, vk, state, keycode };
            result = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int result = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < hotkey_count; i++) {
        if (hotkeys[i].window != (Window)hwnd || hotkeys[i].id != id)
            continue;
        XUngrabKey(display, hotkeys[i].keycode, hotkeys[i].state, DefaultRootWindow(display));
        XFlush(display);
        hotkeys[i--] = hotkeys[--hotkey_count];
        result = 1;
    }
    pthread_mutex_unlock(&lock);
    return result;
}
