/* Stand-in for user32.dll between processes of this machine: a window is a unix socket
   /tmp/user32-<uid>/<hwnd>_<title> whose hwnd is its owner's pid; SendMessage(WM_COPYDATA) carries
   the data to the owner, which hands it to its hook chain (WH_CALLWNDPROC) or its window procedure. */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/un.h>
#include <unistd.h>

typedef struct { intptr_t dwData; int cbData; char *lpData; } COPYDATASTRUCT;
typedef struct { int64_t lParam, wParam; uint32_t message; int64_t hwnd; } CWPSTRUCT; /* x64 layout */
typedef int (*HOOKPROC)(int nCode, intptr_t wParam, intptr_t lParam);
typedef intptr_t (*WNDPROC)(intptr_t hwnd, CWPSTRUCT *msg, int senderHwnd);
struct header { uint32_t msg; int32_t sender; int64_t wParam, dwData; int32_t cbData; };

static void dir_path(char *buf, size_t n)
{
    snprintf(buf, n, "/tmp/user32-%d", (int)getuid());
}

static int io_all(int fd, void *p, size_t n, int wr)
{
    while (n > 0) {
        ssize_t k = wr ? send(fd, p, n, MSG_NOSIGNAL) : read(fd, p, n);
        if (k < 0 && errno == EINTR) continue;
        if (k <= 0) return -1;
        p = (char *)p + k;
        n -= k;
    }
    return 0;
}

static int sock_connect(const char *path)
{
    struct sockaddr_un a = { .sun_family = AF_UNIX };
    int fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
    snprintf(a.sun_path, sizeof a.sun_path, "%s", path);
    if (connect(fd, (struct sockaddr *)&a, sizeof a) == 0) return fd;
    close(fd);
    return -1;
}

/* Finds a live window by title (NULL: any) or by hwnd (> 0); stale entries are removed. */
static intptr_t lookup(const char *title, intptr_t hwnd, char *path, size_t n)
{
    char dir[64];
    struct dirent *e;
    intptr_t found = 0;
    dir_path(dir, sizeof dir);
    DIR *d = opendir(dir);
    while (d && !found && (e = readdir(d))) {
        char *end;
        long h = strtol(e->d_name, &end, 10);
        if (*end != '_' || (title && strcmp(end + 1, title)) || (hwnd > 0 && h != hwnd)) continue;
        snprintf(path, n, "%s/%s", dir, e->d_name);
        int fd = sock_connect(path);
        if (fd < 0) unlink(path);
        else { close(fd); found = h; }
    }
    if (d) closedir(d);
    return found;
}

intptr_t FindWindow(const char *className, const char *windowName)
{
    char path[512];
    return lookup(windowName, 0, path, sizeof path);
}

intptr_t SendMessage(intptr_t hwnd, unsigned msg, int wParam, COPYDATASTRUCT *cds)
{
    char path[512];
    int64_t result = 0;
    if (hwnd <= 0 || !lookup(NULL, hwnd, path, sizeof path)) return 0;
    int fd = sock_connect(path);
    if (fd < 0) return 0;
    struct header h = { msg, getpid(), wParam, cds->dwData, cds->lpData ? cds->cbData : 0 };
    if (io_all(fd, &h, sizeof h, 1) == 0 && io_all(fd, cds->lpData, h.cbData, 1) == 0)
        io_all(fd, &result, sizeof result, 0);
    close(fd);
    return (intptr_t)result;
}

/* Registers a window of this process (hwnd = pid) and returns its listening socket. */
int CreateWindowSocket(const char *title)
{
    char dir[64], tmp[100], path[512];
    struct sockaddr_un a = { .sun_family = AF_UNIX };
    dir_path(dir, sizeof dir);
    mkdir(dir, 0700);
    snprintf(tmp, sizeof tmp, "%s/%d.tmp", dir, (int)getpid());
    snprintf(path, sizeof path, "%s/%d_%s", dir, (int)getpid(), title);
    snprintf(a.sun_path, sizeof a.sun_path, "%s", tmp);
    unlink(tmp);
    int fd = socket(AF_UNIX, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (bind(fd, (struct sockaddr *)&a, sizeof a) || listen(fd, 16) || rename(tmp, path)) {
        close(fd);
        return -1;
    }
    return fd;
}

/* Answers the messages sent to the window until its socket is shut down. */
void RunWindow(int lfd, WNDPROC proc)
{
    for (;;) {
        struct header h;
        int fd = accept(lfd, NULL, NULL);
        if (fd < 0 && errno == EINTR) continue;
        if (fd < 0) break;
        if (io_all(fd, &h, sizeof h, 0) == 0 && h.cbData >= 0) {
            size_t size = 64 + h.cbData + 1;
            char *m = malloc(size);
            CWPSTRUCT *cwp = (CWPSTRUCT *)m;
            COPYDATASTRUCT *cds = (COPYDATASTRUCT *)(m + 32);
            if (m && io_all(fd, m + 64, h.cbData, 0) == 0) {
                cds->dwData = h.dwData;
                cds->cbData = h.cbData;
                cds->lpData = m + 64;
                *cwp = (CWPSTRUCT){ (intptr_t)cds, h.wParam, h.msg, getpid() };
                int64_t r = proc(getpid(), cwp, h.sender);
                io_all(fd, &r, sizeof r, 1);
            }
            free(m);
        }
        close(fd);
    }
}

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static struct { int id; HOOKPROC fn; } chain[64];
static int nchain, lastId, hookFd = -1;
static pthread_t hookThread;
static __thread int inHook;

static HOOKPROC next_hook(int id)
{
    HOOKPROC fn = NULL;
    pthread_mutex_lock(&mu);
    for (int i = 0; i < nchain; i++)
        if (id == 0 || chain[i].id == id) {
            fn = id == 0 ? chain[i].fn : i + 1 < nchain ? chain[i + 1].fn : NULL;
            break;
        }
    pthread_mutex_unlock(&mu);
    return fn;
}

int CallNextHookEx(int idHook, int nCode, intptr_t wParam, intptr_t lParam)
{
    HOOKPROC fn = next_hook(idHook);
    return fn ? fn(nCode, wParam, lParam) : 0;
}

static void *call_hooks(void *msg)
{
    inHook = 1;
    return (void *)(intptr_t)CallNextHookEx(0, 0, 0, (intptr_t)msg);
}

/* Each message is handed to the hooks on a thread of its own that then ends, so that no thread the
   runtime attached for the hook stays behind to hold up the process's exit. */
static intptr_t hook_window(intptr_t hwnd, CWPSTRUCT *msg, int sender)
{
    pthread_t t;
    void *r = NULL;
    if (pthread_create(&t, NULL, call_hooks, msg) == 0) pthread_join(t, &r);
    return (intptr_t)r;
}

static void *hook_loop(void *fd)
{
    RunWindow((int)(intptr_t)fd, hook_window);
    close((int)(intptr_t)fd);
    return NULL;
}

/* The first hook gives this process a window (title "") whose messages go through the hook chain. */
int SetWindowsHookEx(int idHook, HOOKPROC lpfn, intptr_t hInstance, unsigned threadId)
{
    int id = 0;
    if (idHook != 4 || !lpfn) return 0;
    pthread_mutex_lock(&mu);
    if (hookFd < 0 && (hookFd = CreateWindowSocket("")) >= 0)
        pthread_create(&hookThread, NULL, hook_loop, (void *)(intptr_t)hookFd);
    if (hookFd >= 0 && nchain < 64) {
        memmove(&chain[1], &chain[0], nchain++ * sizeof chain[0]);
        chain[0].id = id = ++lastId;
        chain[0].fn = lpfn;
    }
    pthread_mutex_unlock(&mu);
    return id;
}

int UnhookWindowsHookEx(int idHook)
{
    int ok = 0, fd = -1;
    char dir[64], path[512];
    pthread_mutex_lock(&mu);
    for (int i = 0; i < nchain && !ok; i++)
        if (chain[i].id == idHook) {
            memmove(&chain[i], &chain[i + 1], (--nchain - i) * sizeof chain[0]);
            ok = 1;
        }
    if (ok && nchain == 0) {
        fd = hookFd;
        hookFd = -1;
    }
    pthread_mutex_unlock(&mu);
    if (fd >= 0) {
        dir_path(dir, sizeof dir);
        snprintf(path, sizeof path, "%s/%d_", dir, (int)getpid());
        unlink(path);
        shutdown(fd, SHUT_RDWR);
        if (inHook) pthread_detach(hookThread);
        else pthread_join(hookThread, NULL);
    }
    return ok;
}
