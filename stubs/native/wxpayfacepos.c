/*
 * Stand-in for the face-pay terminal SDK LibWxpayFacePos.dll (imported by CashierNew's
 * FaceController). No terminal is attached: one serial port, FACE_PORT, is listed and is the only
 * one init connects to. A payment sent to the terminal (function 1001, {"cost":"<cents>"}) waits
 * for the customer's pay code, which is handed in as a line appended to the codes file
 * ($FACE_CODES_FILE, else face_codes.txt in the working folder), and delivers it through the
 * registered receive callback as function 1001 {"code":"..."}. What is sent to the terminal is
 * printed to standard error.
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define FACE_PORT "/dev/ttyFACE"

typedef void (*RecvCallback)(int functionId, const void *data, void *context);

/* The layout FaceController.WxposPort reads: two string pointers. */
typedef struct { const char *comPortBuf; const char *portDescription; } WxposPort;

static RecvCallback recvCallback;
static void *recvContext;
static int connected;
static volatile int payment; /* the payment being waited on; a new send or a result ends a wait */
static long waitFrom;         /* the codes file's size when that payment was sent */

int wxposGetPortList(void **portList, int *portCount)
{
    WxposPort *ports = malloc(sizeof(WxposPort));
    ports[0].comPortBuf = FACE_PORT;
    ports[0].portDescription = "face-pay terminal (stand-in)";
    *portList = ports;
    *portCount = 1;
    return 0;
}

void wxposReleasePortList(void *portList) { free(portList); }

int wxposGlobalInit(const char *comPort)
{
    connected = comPort && strcmp(comPort, FACE_PORT) == 0;
    fprintf(stderr, "face terminal: %s %s\n", comPort ? comPort : "", connected ? "connected" : "not found");
    return connected ? 0 : -5;
}

int wxposGlobalDestroy(void)
{
    connected = 0;
    payment++;
    return 0;
}

void wxposSetRecvCallback(RecvCallback callback, void *context)
{
    recvCallback = callback;
    recvContext = context;
}

static const char *codesFile(void)
{
    const char *f = getenv("FACE_CODES_FILE");
    return f && *f ? f : "face_codes.txt";
}

static long fileSize(void)
{
    struct stat st;
    return stat(codesFile(), &st) == 0 ? (long)st.st_size : 0;
}

/* Waits for the first whole line appended to the codes file after the payment was sent. */
static void *awaitCode(void *arg)
{
    int mine = (int)(long)arg;
    long from = waitFrom;
    char line[128], data[160];
    while (mine == payment)
    {
        FILE *f = fopen(codesFile(), "r");
        if (f && fseek(f, from, SEEK_SET) == 0 && fgets(line, sizeof line, f) && strchr(line, '\n'))
        {
            fclose(f);
            from += strlen(line);
            line[strcspn(line, "\r\n \"\\")] = 0;
            if (!*line)
            {
                continue;
            }
            if (mine == payment && recvCallback)
            {
                snprintf(data, sizeof data, "{\"code\":\"%s\"}", line);
                fprintf(stderr, "face terminal: code %s handed to the cashier\n", line);
                recvCallback(1001, data, recvContext);
            }
            break;
        }
        if (f)
        {
            fclose(f);
        }
        usleep(200000);
    }
    return NULL;
}

int wxposSend(int functionId, const char *data)
{
    pthread_t t;
    if (!connected)
    {
        return -10;
    }
    fprintf(stderr, "face terminal: received %d %s\n", functionId, data ? data : "");
    payment++;
    if (functionId == 1001)
    {
        waitFrom = fileSize();
        fprintf(stderr, "face terminal: waiting for a pay code: echo <code> >> %s\n", codesFile());
        if (pthread_create(&t, NULL, awaitCode, (void *)(long)payment) != 0)
        {
            return -1;
        }
        pthread_detach(t);
    }
    return 0;
}
