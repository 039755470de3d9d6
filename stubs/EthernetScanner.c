/*
 * Stand-in for the scanner maker's native library EthernetScanner.dll, so that the program
 * runs on Linux under Mono. The project's build compiles it with gcc into libEthernetScanner.so
 * beside the exe, where Mono finds it for "EthernetScanner.dll". On Windows the maker's
 * EthernetScanner.dll and a real scanner take its place. It holds the eleven functions that
 * weCat3D_SDK declares and talks over TCP to a scanner: here stubs/ScannerStandIn.c.
 *
 * Setting: the environment variable ETHERNETSCANNER_IP, when set, names the address that
 * EthernetScanner_Connect connects to instead of the one it is given.
 *
 * Protocol, on one TCP connection, integers in the machine's byte order (little-endian):
 *  - to the scanner: ASCII lines, each ending in '\r'. Commands (SetAcquisitionStop, ...) get
 *    no answer. "?Info" asks for the XML info packet, "?Name" for the value of property Name;
 *    each gets one answer frame.
 *  - from the scanner: frames of int32 type, int32 length, then that many bytes.
 *    'P', a profile: int32 picture count, encoder, USRIO, EncoderHTL, EncoderTTL, CPUFiFo,
 *    ScannerState, point count n, then n times int32 x [um], z [um], intensity, peak width.
 *    'A', an answer: its text, empty when the scanner does not know the property.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <sys/socket.h>
#include <sys/time.h>

#define CONNECTED 3
#define ERROR_GENERAL (-1)
#define ERROR_SMALLBUFFER (-2)
#define ERROR_NOVALIDINFO (-3)
#define FIFO_SIZE 256
#define CACHE_SIZE 16
#define ANSWER_TIMEOUT_MS 1000

typedef struct
{
    pthread_mutex_t m;        /* guards the fields below */
    pthread_cond_t cond;      /* broadcast on every change */
    pthread_mutex_t sendLock; /* one write or question at a time */
    pthread_t thread;
    struct sockaddr_in addr;
    int timeout, stop, sock, status;
    int32_t *fifo[FIFO_SIZE];
    int head, count;
    int32_t state[4]; /* EncoderHTL, EncoderTTL, CPUFiFo, ScannerState of the latest profile */
    char *answer;
    int answerLen;
    struct { char name[64]; char value[256]; long long time; } cache[CACHE_SIZE];
    int cacheNext;
} Scanner;

static long long NowMs(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

static void DeadlineIn(struct timespec *t, int ms)
{
    clock_gettime(CLOCK_REALTIME, t);
    t->tv_sec += ms / 1000;
    t->tv_nsec += (ms % 1000) * 1000000L;
    if (t->tv_nsec >= 1000000000L) { t->tv_sec++; t->tv_nsec -= 1000000000L; }
}

static int ReadAll(int s, void *buf, int len)
{
    char *p = buf;
    while (len > 0)
    {
        int n = recv(s, p, len, 0);
        if (n <= 0) return 0;
        p += n;
        len -= n;
    }
    return 1;
}

/* Connects, then puts the scanner's profiles into the FIFO and keeps its latest answer. */
static void *Receive(void *arg)
{
    Scanner *h = arg;
    long long start = NowMs();
    int s = -1;
    int32_t head[2];
    /* Tried every 100 ms until Disconnect or, when given, the timeout in ms. */
    while (!h->stop && (h->timeout <= 0 || NowMs() - start < h->timeout))
    {
        struct timeval tv = { 0, 100000 };
        s = socket(AF_INET, SOCK_STREAM, 0);
        setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
        if (connect(s, (struct sockaddr *)&h->addr, sizeof h->addr) == 0) break;
        close(s);
        s = -1;
        usleep(100000);
    }
    if (s >= 0)
    {
        struct timeval none = { 0, 0 };
        setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &none, sizeof none);
    }
    pthread_mutex_lock(&h->m);
    h->sock = s;
    if (h->stop) s = -1; /* Disconnect came first and closes it */
    h->status = s >= 0 ? CONNECTED : 0;
    pthread_mutex_unlock(&h->m);
    while (s >= 0 && ReadAll(s, head, sizeof head))
    {
        char *p = malloc(head[1] + 1);
        if (!p || !ReadAll(s, p, head[1])) { free(p); break; }
        p[head[1]] = 0;
        pthread_mutex_lock(&h->m);
        if (head[0] == 'P')
        {
            /* A full FIFO stops the reading, so the scanner sees that the receiver is behind. */
            while (h->count == FIFO_SIZE && !h->stop) pthread_cond_wait(&h->cond, &h->m);
            memcpy(h->state, (int32_t *)p + 3, sizeof h->state);
            if (h->count < FIFO_SIZE)
                h->fifo[(h->head + h->count++) % FIFO_SIZE] = (int32_t *)p;
            else
                free(p); /* still full at Disconnect */
        }
        else
        {
            free(h->answer);
            h->answer = p;
            h->answerLen = head[1];
        }
        pthread_cond_broadcast(&h->cond);
        pthread_mutex_unlock(&h->m);
    }
    pthread_mutex_lock(&h->m);
    h->status = 0;
    pthread_cond_broadcast(&h->cond);
    pthread_mutex_unlock(&h->m);
    return NULL;
}

static int Send(Scanner *h, const void *buf, int len)
{
    int s, n;
    pthread_mutex_lock(&h->m);
    s = h->status == CONNECTED ? h->sock : -1;
    pthread_mutex_unlock(&h->m);
    if (s < 0) return ERROR_GENERAL;
    n = send(s, buf, len, MSG_NOSIGNAL);
    return n < 0 ? ERROR_GENERAL : n;
}

/* Asks the scanner for "what" and copies the answer NUL-terminated into out: returns its
   length, ERROR_SMALLBUFFER when it does not fit, ERROR_NOVALIDINFO when no answer or an empty
   one comes. */
static int Ask(Scanner *h, const char *what, char *out, int size)
{
    char question[300];
    int len, n = ERROR_NOVALIDINFO;
    struct timespec deadline;
    if (!h) return ERROR_GENERAL;
    len = snprintf(question, sizeof question, "?%.250s\r", what);
    DeadlineIn(&deadline, ANSWER_TIMEOUT_MS);
    pthread_mutex_lock(&h->sendLock);
    pthread_mutex_lock(&h->m);
    free(h->answer);
    h->answer = NULL;
    pthread_mutex_unlock(&h->m);
    if (Send(h, question, len) == len)
    {
        pthread_mutex_lock(&h->m);
        while (!h->answer && h->status == CONNECTED)
            if (pthread_cond_timedwait(&h->cond, &h->m, &deadline) == ETIMEDOUT) break;
        if (h->answer && h->answerLen > 0)
            n = h->answerLen < size ? h->answerLen : ERROR_SMALLBUFFER;
        if (n > 0) memcpy(out, h->answer, n + 1);
        pthread_mutex_unlock(&h->m);
    }
    pthread_mutex_unlock(&h->sendLock);
    return n;
}

void *EthernetScanner_Connect(const char *ipAddress, const char *port, int nonBlockingTimeOut)
{
    const char *setting = getenv("ETHERNETSCANNER_IP");
    Scanner *h = calloc(1, sizeof *h);
    h->addr.sin_family = AF_INET;
    h->addr.sin_port = htons(atoi(port));
    if (inet_pton(AF_INET, setting && *setting ? setting : ipAddress, &h->addr.sin_addr) != 1)
    {
        free(h);
        return NULL;
    }
    h->timeout = nonBlockingTimeOut;
    h->sock = -1;
    pthread_mutex_init(&h->m, NULL);
    pthread_cond_init(&h->cond, NULL);
    pthread_mutex_init(&h->sendLock, NULL);
    pthread_create(&h->thread, NULL, Receive, h);
    return h;
}

int EthernetScanner_ResetDllFiFo(void *hScanner)
{
    Scanner *h = hScanner;
    if (!h) return ERROR_GENERAL;
    pthread_mutex_lock(&h->m);
    for (; h->count > 0; h->count--, h->head = (h->head + 1) % FIFO_SIZE)
        free(h->fifo[h->head]);
    pthread_cond_broadcast(&h->cond);
    pthread_mutex_unlock(&h->m);
    return 0;
}

void *EthernetScanner_Disconnect(void *hScanner)
{
    Scanner *h = hScanner;
    if (!h) return NULL;
    pthread_mutex_lock(&h->m);
    h->stop = 1;
    if (h->sock >= 0) shutdown(h->sock, SHUT_RDWR);
    pthread_cond_broadcast(&h->cond);
    pthread_mutex_unlock(&h->m);
    pthread_join(h->thread, NULL);
    if (h->sock >= 0) close(h->sock);
    EthernetScanner_ResetDllFiFo(h);
    free(h->answer);
    pthread_mutex_destroy(&h->m);
    pthread_cond_destroy(&h->cond);
    pthread_mutex_destroy(&h->sendLock);
    free(h);
    return NULL;
}

void EthernetScanner_GetConnectStatus(void *hScanner, int *status)
{
    Scanner *h = hScanner;
    status[0] = 0;
    if (!h) return;
    pthread_mutex_lock(&h->m);
    status[0] = h->status;
    pthread_mutex_unlock(&h->m);
}

int EthernetScanner_WriteData(void *hScanner, unsigned char *buffer, int length)
{
    Scanner *h = hScanner;
    int n;
    if (!h) return ERROR_GENERAL;
    pthread_mutex_lock(&h->sendLock);
    n = Send(h, buffer, length);
    pthread_mutex_unlock(&h->sendLock);
    return n;
}

int EthernetScanner_GetVersion(char *buffer, int size)
{
    return snprintf(buffer, size, "EthernetScanner stand-in 1.0 (stubs/, Linux)");
}

/* Takes the oldest profile, waiting up to timeOut ms for one: its point count, at most
   buffer, or ERROR_GENERAL when none comes. */
int EthernetScanner_GetXZIExtended(void *hScanner, double *x, double *z, int *intensity,
    int *peakWidth, int buffer, int *encoder, unsigned char *usrio, int timeOut,
    unsigned char *bufferRaw, int bufferRawSize, int *picCount)
{
    Scanner *h = hScanner;
    int32_t *p = NULL;
    int i, n;
    struct timespec deadline;
    if (!h) return ERROR_GENERAL;
    DeadlineIn(&deadline, timeOut);
    pthread_mutex_lock(&h->m);
    while (!h->count && h->status == CONNECTED)
        if (pthread_cond_timedwait(&h->cond, &h->m, &deadline) == ETIMEDOUT) break;
    if (h->count)
    {
        p = h->fifo[h->head];
        h->head = (h->head + 1) % FIFO_SIZE;
        h->count--;
        pthread_cond_broadcast(&h->cond);
    }
    pthread_mutex_unlock(&h->m);
    if (!p) return ERROR_GENERAL;
    picCount[0] = p[0];
    encoder[0] = p[1];
    usrio[0] = (unsigned char)p[2];
    n = p[7] < buffer ? p[7] : buffer;
    for (i = 0; i < n; i++)
    {
        x[i] = p[8 + 4 * i] / 1000.0;
        z[i] = p[9 + 4 * i] / 1000.0;
        intensity[i] = p[10 + 4 * i];
        peakWidth[i] = p[11 + 4 * i];
    }
    free(p);
    return n;
}

/* The scanner's XML info packet (the only mode): its length, or Ask's error codes. */
int EthernetScanner_GetInfo(void *hScanner, char *info, int size, const char *mode)
{
    return Ask(hScanner, "Info", info, size);
}

int EthernetScanner_GetDllFiFoState(void *hScanner)
{
    Scanner *h = hScanner;
    int percent;
    if (!h) return ERROR_GENERAL;
    pthread_mutex_lock(&h->m);
    percent = h->count * 100 / FIFO_SIZE;
    pthread_mutex_unlock(&h->m);
    return percent;
}

/* With a negative cache time: a status value sent with the latest profile. Else a value read
   no more than cacheTime ms ago, or the scanner's answer. Returns 0 on success. */
int EthernetScanner_ReadData(void *hScanner, const char *name, char *buffer, int size, int cacheTime)
{
    static const char *statusNames[4] = { "EncoderHTL", "EncoderTTL", "CPUFiFo", "ScannerState" };
    Scanner *h = hScanner;
    char value[256];
    int i, n = -1;
    if (!h) return ERROR_GENERAL;
    pthread_mutex_lock(&h->m);
    if (cacheTime < 0)
    {
        for (i = 0; i < 4 && strcmp(name, statusNames[i]); i++) ;
        if (i < 4) n = snprintf(buffer, size, "%u", (uint32_t)h->state[i]);
        pthread_mutex_unlock(&h->m);
        return i == 4 ? ERROR_NOVALIDINFO : n < size ? 0 : ERROR_SMALLBUFFER;
    }
    for (i = 0; i < CACHE_SIZE; i++)
        if (!strcmp(h->cache[i].name, name) && NowMs() - h->cache[i].time <= cacheTime)
        {
            n = snprintf(buffer, size, "%s", h->cache[i].value);
            break;
        }
    pthread_mutex_unlock(&h->m);
    if (n < 0)
    {
        n = Ask(h, name, value, sizeof value);
        if (n < 0) return n;
        pthread_mutex_lock(&h->m);
        i = h->cacheNext++ % CACHE_SIZE;
        snprintf(h->cache[i].name, sizeof h->cache[i].name, "%s", name);
        strcpy(h->cache[i].value, value);
        h->cache[i].time = NowMs();
        pthread_mutex_unlock(&h->m);
        n = snprintf(buffer, size, "%s", value);
    }
    return n < size ? 0 : ERROR_SMALLBUFFER;
}
