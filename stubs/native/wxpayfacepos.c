/*
 * Stand-in for the face-pay terminal SDK LibWxpayFacePos.dll (imported by CashierNew's
 * FaceController). No terminal is attached: no serial ports are found, init and send
 * succeed (0), and the receive callback is kept but never called.
 */
#include <stddef.h>

typedef void (*RecvCallback)(int functionId, const void *data, void *context);

static RecvCallback recvCallback;
static void *recvContext;

int wxposGetPortList(void **portList, int *portCount)
{
    if (portList) *portList = NULL;
    if (portCount) *portCount = 0;
    return 0;
}

void wxposReleasePortList(void *portList) { }
int wxposGlobalInit(const char *comPort) { return 0; }
int wxposGlobalDestroy(void) { return 0; }

void wxposSetRecvCallback(RecvCallback callback, void *context)
{
    recvCallback = callback;
    recvContext = context;
}

int wxposSend(int functionId, const char *data) { return 0; }
