// Stand-in for the Windows desktop's user32.dll (built as libuser32.so): the calls WinApi, SendInputUtil and the VICE stand-in make.
// Windows live as files in one folder (env USER32_WINDOWS_DIR, default /tmp/user32-<uid>), so that two processes see the same windows:
// window.<handle> holds "pid visible x y cx cy", the class and the title (UTF-8), msg.<handle> the messages posted to it, one a line;
// foreground holds the foreground window, keys the async key state. Windows whose process is gone are ignored (and removed).
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define WS_VISIBLE 0x10000000u
#define SW_HIDE 0
#define SWP_NOSIZE 0x1
#define SWP_NOMOVE 0x2
#define WM_KEYDOWN 0x100
#define WM_KEYUP 0x101
#define INPUT_KEYBOARD 1
#define KEYEVENTF_KEYUP 0x2

typedef struct { intptr_t hwnd; uint32_t message; uintptr_t wParam; intptr_t lParam; uint32_t time; int32_t x, y; uint32_t lPrivate; } MSG;
typedef struct { uint16_t wVk, wScan; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } KEYBDINPUT;
typedef struct { uint32_t type; union { KEYBDINPUT ki; char mi[32]; } u; } INPUT;
typedef struct { int handle, pid, visible, x, y, cx, cy; char cls[512], title[512]; } Window;

static char folder[4096];
static int lockfd = -1;

static void lock(void)
{
    const char *env = getenv("USER32_WINDOWS_DIR");
    if (env && *env) snprintf(folder, sizeof folder, "%s", env);
    else snprintf(folder, sizeof folder, "/tmp/user32-%d", (int)getuid());
    mkdir(folder, 0700);
    char p[4200];
    snprintf(p, sizeof p, "%s/lock", folder);
    lockfd = open(p, O_RDWR | O_CREAT, 0600);
    if (lockfd >= 0) flock(lockfd, LOCK_EX);
}

static void unlock(void)
{
    if (lockfd >= 0) close(lockfd);
    lockfd = -1;
}

static void file(char *out, const char *name, int h)
{
    if (h) sprintf(out, "%s/%s.%d", folder, name, h);
    else sprintf(out, "%s/%s", folder, name);
}

static int alive(int pid)
{
    if (kill(pid, 0) != 0 && errno != EPERM) return 0;
    char p[64], buf[256];
    snprintf(p, sizeof p, "/proc/%d/stat", pid);
    FILE *f = fopen(p, "r");
    if (!f) return 1;
    size_t n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = 0;
    char *s = strrchr(buf, ')');
    return !(s && s[1] == ' ' && s[2] == 'Z'); // a zombie has ended
}

static void read_line(FILE *f, char *out, size_t n)
{
    if (!fgets(out, (int)n, f)) out[0] = 0;
    out[strcspn(out, "\n")] = 0;
}

// Reads window h; 0 when there is none or its process has ended (then its files are removed).
static int read_window(int h, Window *w)
{
    char p[4200];
    file(p, "window", h);
    FILE *f = fopen(p, "r");
    if (!f) return 0;
    memset(w, 0, sizeof *w);
    w->handle = h;
    int ok = fscanf(f, "%d %d %d %d %d %d\n", &w->pid, &w->visible, &w->x, &w->y, &w->cx, &w->cy) == 6;
    read_line(f, w->cls, sizeof w->cls);
    read_line(f, w->title, sizeof w->title);
    fclose(f);
    if (ok && alive(w->pid)) return 1;
    unlink(p);
    file(p, "msg", h);
    unlink(p);
    return 0;
}

static void write_window(const Window *w)
{
    char p[4200];
    file(p, "window", w->handle);
    FILE *f = fopen(p, "w");
    if (!f) return;
    fprintf(f, "%d %d %d %d %d %d\n%s\n%s\n", w->pid, w->visible, w->x, w->y, w->cx, w->cy, w->cls, w->title);
    fclose(f);
}

static int read_int(const char *name, int fallback)
{
    char p[4200];
    file(p, name, 0);
    FILE *f = fopen(p, "r");
    int v = fallback;
    if (f) { if (fscanf(f, "%d", &v) != 1) v = fallback; fclose(f); }
    return v;
}

static void write_int(const char *name, int v)
{
    char p[4200];
    file(p, name, 0);
    FILE *f = fopen(p, "w");
    if (f) { fprintf(f, "%d\n", v); fclose(f); }
}

static int foreground(void)
{
    Window w;
    int h = read_int("foreground", 0);
    return h && read_window(h, &w) ? h : 0;
}

// UTF-16 (as Mono marshals CharSet.Unicode) to UTF-8.
static void utf8(const uint16_t *s, char *out, size_t n)
{
    size_t o = 0;
    for (; s && *s && o + 4 < n; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = (char)(0xC0 | c >> 6); out[o++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { out[o++] = (char)(0xE0 | c >> 12); out[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[o++] = (char)(0x80 | (c & 0x3F)); }
        else { out[o++] = (char)(0xF0 | c >> 18); out[o++] = (char)(0x80 | ((c >> 12) & 0x3F)); out[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[o] = 0;
}

static uint32_t ticks(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (uint32_t)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

static int post(int h, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
    Window w;
    if (!read_window(h, &w)) return 0;
    char p[4200];
    file(p, "msg", h);
    FILE *f = fopen(p, "a");
    if (!f) return 0;
    fprintf(f, "%u %lu %ld %u\n", msg, (unsigned long)wParam, (long)lParam, ticks());
    fclose(f);
    return 1;
}

intptr_t CreateWindowExW(uint32_t exStyle, const uint16_t *cls, const uint16_t *title, uint32_t style, int x, int y, int cx, int cy,
                         intptr_t parent, intptr_t menu, intptr_t instance, void *param)
{
    Window w = { 0 };
    lock();
    w.handle = read_int("next", 0x10010);
    write_int("next", w.handle + 2);
    w.pid = (int)getpid();
    w.visible = (style & WS_VISIBLE) != 0;
    w.x = x; w.y = y; w.cx = cx; w.cy = cy;
    utf8(cls, w.cls, sizeof w.cls);
    utf8(title, w.title, sizeof w.title);
    write_window(&w);
    if (w.visible) write_int("foreground", w.handle);
    unlock();
    return w.handle;
}

int DestroyWindow(intptr_t hwnd)
{
    Window w;
    int h = (int)hwnd, ok;
    char p[4200];
    lock();
    ok = read_window(h, &w);
    if (ok) {
        if (read_int("foreground", 0) == h) write_int("foreground", 0);
        file(p, "window", h);
        unlink(p);
        file(p, "msg", h);
        unlink(p);
    }
    unlock();
    return ok;
}

// NULL class or title matches any; the window with the lowest handle wins.
intptr_t FindWindowW(const uint16_t *cls, const uint16_t *title)
{
    char c[512], t[512];
    int found = 0;
    utf8(cls, c, sizeof c);
    utf8(title, t, sizeof t);
    lock();
    DIR *d = opendir(folder);
    struct dirent *e;
    while (d && (e = readdir(d))) {
        Window w;
        int h;
        if (sscanf(e->d_name, "window.%d", &h) != 1 || !read_window(h, &w)) continue;
        if ((!cls || !strcmp(c, w.cls)) && (!title || !strcmp(t, w.title)) && (!found || h < found)) found = h;
    }
    if (d) closedir(d);
    unlock();
    return found;
}

// Returns whether the window was visible before.
int ShowWindow(intptr_t hwnd, int cmd)
{
    Window w;
    int h = (int)hwnd, was = 0;
    lock();
    if (read_window(h, &w)) {
        was = w.visible;
        w.visible = cmd != SW_HIDE;
        write_window(&w);
        if (!w.visible && read_int("foreground", 0) == h) write_int("foreground", 0);
    }
    unlock();
    return was;
}

int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, uint32_t flags)
{
    Window w;
    int ok;
    lock();
    ok = read_window((int)hwnd, &w);
    if (ok) {
        if (!(flags & SWP_NOMOVE)) { w.x = x; w.y = y; }
        if (!(flags & SWP_NOSIZE)) { w.cx = cx; w.cy = cy; }
        write_window(&w);
    }
    unlock();
    return ok;
}

intptr_t GetForegroundWindow(void)
{
    lock();
    int h = foreground();
    unlock();
    return h;
}

int SetForegroundWindow(intptr_t hwnd)
{
    Window w;
    int ok;
    lock();
    ok = read_window((int)hwnd, &w);
    if (ok) write_int("foreground", (int)hwnd);
    unlock();
    return ok;
}

int PostMessageW(intptr_t hwnd, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
    lock();
    int ok = post((int)hwnd, msg, wParam, lParam);
    unlock();
    return ok;
}

// The async key state of every virtual key, kept in the file "keys"; p gets that file's path.
static void read_keys(char *p, unsigned char keys[256])
{
    file(p, "keys", 0);
    FILE *f = fopen(p, "r");
    if (!f || fread(keys, 1, 256, f) != 256) memset(keys, 0, 256);
    if (f) fclose(f);
}

// Keyboard inputs change the async key state and go as WM_KEYDOWN/WM_KEYUP to the foreground window.
uint32_t SendInput(uint32_t count, const void *inputs, int size)
{
    char p[4200];
    unsigned char keys[256];
    lock();
    read_keys(p, keys);
    int h = foreground();
    for (uint32_t i = 0; i < count; i++) {
        const INPUT *in = (const INPUT *)((const char *)inputs + (size_t)i * size);
        if (in->type != INPUT_KEYBOARD) continue;
        int up = (in->u.ki.dwFlags & KEYEVENTF_KEYUP) != 0;
        keys[in->u.ki.wVk & 0xFF] = !up;
        if (h) post(h, up ? WM_KEYUP : WM_KEYDOWN, in->u.ki.wVk, up ? (intptr_t)0xC0000001 : 1);
    }
    FILE *f = fopen(p, "w");
    if (f) { fwrite(keys, 1, sizeof keys, f); fclose(f); }
    unlock();
    return count;
}

// Reads the first message of the window within [min, max] (0, 0: any); remove != 0 takes it off the queue.
int PeekMessageW(MSG *msg, intptr_t hwnd, uint32_t min, uint32_t max, uint32_t remove)
{
    Window w;
    int h = (int)hwnd, found = 0;
    char p[4200], line[128], *rest = NULL;
    size_t restLen = 0;
    lock();
    file(p, "msg", h);
    FILE *f = read_window(h, &w) ? fopen(p, "r") : NULL;
    if (f) {
        FILE *keep = open_memstream(&rest, &restLen);
        while (fgets(line, sizeof line, f)) {
            unsigned m, t;
            unsigned long wp;
            long lp;
            if (!found && sscanf(line, "%u %lu %ld %u", &m, &wp, &lp, &t) == 4 && ((min == 0 && max == 0) || (m >= min && m <= max))) {
                found = 1;
                memset(msg, 0, sizeof *msg);
                msg->hwnd = h; msg->message = m; msg->wParam = wp; msg->lParam = lp; msg->time = t;
                if (remove) continue;
            }
            fputs(line, keep);
        }
        fclose(f);
        fclose(keep);
        if (found && remove) { f = fopen(p, "w"); if (f) { fwrite(rest, 1, restLen, f); fclose(f); } }
        free(rest);
    }
    unlock();
    return found;
}

int16_t GetAsyncKeyState(int vk)
{
    char p[4200];
    unsigned char keys[256];
    lock();
    read_keys(p, keys);
    unlock();
    return keys[vk & 0xFF] ? (int16_t)0x8000 : 0;
}
