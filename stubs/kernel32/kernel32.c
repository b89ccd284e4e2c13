/* Stand-in for the two kernel32 calls the worker makes, for Mono on Linux (mapped by the worker's app.config).
 * SetThreadExecutionState keeps the state and returns the previous one; there is no power manager to tell.
 * SetConsoleCtrlHandler registers the handler and calls it on SIGINT (CTRL_C_EVENT) or SIGTERM
 * (CTRL_CLOSE_EVENT) from a thread of its own, woken through a pipe by the signal handler. */
#include <pthread.h>
#include <signal.h>
#include <string.h>
#include <unistd.h>

typedef int (*ctrl_handler)(int ctrl_type);

static unsigned int execution_state;
static ctrl_handler handler;
static int wake[2] = { -1, -1 };

unsigned int SetThreadExecutionState(unsigned int flags)
{
    unsigned int previous = execution_state;
    execution_state = flags;
    return previous;
}

static void on_signal(int sig)
{
    unsigned char ctrl_type = sig == SIGINT ? 0 : 2;
    write(wake[1], &ctrl_type, 1);
}

static void *dispatch(void *unused)
{
    unsigned char ctrl_type;
    while (read(wake[0], &ctrl_type, 1) == 1)
        if (handler)
            handler(ctrl_type);
    return NULL;
}

int SetConsoleCtrlHandler(ctrl_handler routine, int add)
{
    if (!add)
    {
        if (handler == routine)
            handler = NULL;
        return 1;
    }
    handler = routine;
    if (wake[0] < 0)
    {
        pthread_t thread;
        struct sigaction action;
        if (pipe(wake) != 0 || pthread_create(&thread, NULL, dispatch, NULL) != 0)
            return 0;
        memset(&action, 0, sizeof action);
        action.sa_handler = on_signal;
        sigaction(SIGINT, &action, NULL);
        sigaction(SIGTERM, &action, NULL);
    }
    return 1;
}
