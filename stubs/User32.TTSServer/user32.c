/*
 * Stand-in for user32's FindWindow and SendMessage with WM_COPYDATA (Windows' own DLL, not under
 * Mono), the calls TTSHelper makes through [DllImport("user32")]. Built as libuser32.so, which Mono
 * finds next to ValreRa.Libs.dll. A window here is a program listening on the Unix socket
 * $TMPDIR/user32-<window name> (SISTTSServer.cs is one): FindWindow gives a handle while something
 * listens there, and SendMessage hands it the COPYDATASTRUCT's dwData, cbData and cbData bytes of
 * lpData, and returns the 4-byte answer it sends back.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

#define WM_COPYDATA 0x004A
#define MAX_WINDOWS 64

typedef struct {
    intptr_t dwData;
    int cbData;
    const char *lpData;
} COPYDATASTRUCT;

/* Window names by handle - 1. */
static char windows[MAX_WINDOWS][80];
static int windowCount;

static int connect_window(const char *name)
{
    struct sockaddr_un addr = { .sun_family = AF_UNIX };
    const char *tmp = getenv("TMPDIR");
    int fd;

    snprintf(addr.sun_path, sizeof addr.sun_path, "%s/user32-%s", tmp && *tmp ? tmp : "/tmp", name);
    fd = socket(AF_UNIX, SOCK_STREAM, 0);
    if (fd >= 0 && connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0) {
        close(fd);
        fd = -1;
    }
    return fd;
}

static int write_all(int fd, const void *data, size_t size)
{
    const char *p = data;
    ssize_t n;
    for (; size > 0; p += n, size -= n)
        if ((n = write(fd, p, size)) <= 0)
            return 0;
    return 1;
}

/* Handle of the window named lpWindowName (TTSHelper looks windows up by name only), or 0. */
int FindWindow(const char *lpClassName, const char *lpWindowName)
{
    int fd, i;

    if (lpWindowName == NULL || (fd = connect_window(lpWindowName)) < 0)
        return 0;
    close(fd);
    for (i = 0; i < windowCount; i++)
        if (strcmp(windows[i], lpWindowName) == 0)
            return i + 1;
    if (windowCount == MAX_WINDOWS)
        return 0;
    snprintf(windows[windowCount], sizeof windows[0], "%s", lpWindowName);
    return ++windowCount;
}

/* Delivers WM_COPYDATA to the window hWnd and returns its answer; 0 for any other message or when
 * the window is gone. */
int SendMessage(int hWnd, int Msg, int wParam, const COPYDATASTRUCT *lParam)
{
    int64_t dwData;
    int32_t cbData, result = 0;
    int fd;

    if (Msg != WM_COPYDATA || hWnd < 1 || hWnd > windowCount || (fd = connect_window(windows[hWnd - 1])) < 0)
        return 0;
    dwData = lParam->dwData;
    cbData = lParam->cbData;
    if (!write_all(fd, &dwData, sizeof dwData) || !write_all(fd, &cbData, sizeof cbData)
        || !write_all(fd, lParam->lpData, cbData) || read(fd, &result, sizeof result) != sizeof result)
        result = 0;
    close(fd);
    return result;
}
