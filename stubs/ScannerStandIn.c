/*
 * Plain stand-in for the laser line profile scanner, for trying the program without one.
 * It listens on 127.0.0.1:32001 only and serves one client at a time: it streams profiles of
 * a ball rolling through on a belt, answers the info request and property requests, and acts
 * on a few commands. The project's build compiles it into ScannerStandIn beside the exe.
 *
 * Protocol: the one of stubs/EthernetScanner.c, the library stand-in.
 *  - from the client: ASCII lines ending in '\r'. "?Info" gets the XML info packet, "?Name"
 *    the value of property Name (GetTemperature, GetAcquisitionLineTime, GetBaseTimeCounter,
 *    EncoderHTL, EncoderTTL, CPUFiFo, ScannerState), each as one answer frame. Commands:
 *    SetAcquisitionStop, SetAcquisitionStart, SetResetPictureCounter, SetResetBaseTimeCounter
 *    and SetAcquisitionLineTime=<microseconds between profiles>; others are ignored.
 *  - to the client: frames of int32 type, int32 length, then that many bytes.
 *    'P', a profile: int32 picture count, encoder, USRIO, EncoderHTL, EncoderTTL, CPUFiFo,
 *    ScannerState, point count n, then n times int32 x [um], z [um], intensity, peak width.
 *    'A', an answer: its text, empty for an unknown property.
 * A profile that the socket's send queue has no room for is dropped (its picture count is
 * skipped), and ScannerState has bit 32 set for a second after that.
 */
#define _GNU_SOURCE
#include <math.h>
#include <poll.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <linux/sockios.h>
#include <sys/ioctl.h>
#include <sys/socket.h>

#define PORT 32001
#define POINTS 512
#define TOO_FAST 32

static const char *info =
    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<device>\n<general>\n"
    "<ordernumber>SIM-60-150</ordernumber>\n<productversion>1.0</productversion>\n"
    "<producer>Scanner stand-in</producer>\n<description>Simulated line profile scanner</description>\n"
    "<hardwareversion>1.0</hardwareversion>\n<firmwareversion><general>1.0</general></firmwareversion>\n"
    "<mac>02:00:00:00:00:01</mac>\n<serialnumber>1</serialnumber>\n"
    "<workingrange_z_start>95</workingrange_z_start>\n<measuringrange_z>150</measuringrange_z>\n"
    "<fieldwidth_x_start>40</fieldwidth_x_start>\n<fieldwidth_x_end>60</fieldwidth_x_end>\n"
    "<pixel_x_max>1280</pixel_x_max>\n<pixel_z_max>1024</pixel_z_max>\n"
    "</general>\n</device>\n";

static int running, lineTimeUs, picCnt, queued, sndBuf = 1; /* bytes in and size of the send queue */
static uint32_t encoder;
static long long baseTimeUs, lastDropUs = -1000000000LL, startUs;
static int32_t status[4]; /* EncoderHTL, EncoderTTL, CPUFiFo, ScannerState */

static long long NowUs(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000000LL + t.tv_nsec / 1000;
}

static int SendAll(int c, const void *buf, int len)
{
    const char *p = buf;
    while (len > 0)
    {
        int n = send(c, p, len, MSG_NOSIGNAL);
        if (n <= 0) return 0;
        p += n;
        len -= n;
    }
    return 1;
}

static void Answer(int c, const char *text)
{
    int32_t head[2] = { 'A', (int32_t)strlen(text) };
    SendAll(c, head, sizeof head);
    SendAll(c, text, head[1]);
}

static void UpdateStatus(int c, long long now)
{
    socklen_t size = sizeof sndBuf;
    getsockopt(c, SOL_SOCKET, SO_SNDBUF, &sndBuf, &size);
    ioctl(c, SIOCOUTQ, &queued);
    status[0] = (int32_t)encoder;
    status[1] = (int32_t)(encoder / 4);
    status[2] = queued >= sndBuf ? 100 : queued * 100 / sndBuf;
    status[3] = now - lastDropUs < 1000000 ? TOO_FAST : 0;
}

static void Command(int c, const char *line)
{
    static const char *names[4] = { "EncoderHTL", "EncoderTTL", "CPUFiFo", "ScannerState" };
    char value[64] = "";
    long long now = NowUs();
    int i;
    if (line[0] == '?')
    {
        UpdateStatus(c, now);
        for (i = 0; i < 4; i++)
            if (!strcmp(line + 1, names[i])) snprintf(value, sizeof value, "%u", (uint32_t)status[i]);
        if (!strcmp(line + 1, "Info")) { Answer(c, info); return; }
        if (!strcmp(line + 1, "GetTemperature"))
            snprintf(value, sizeof value, "%.1f", 45.0 - 10.0 * exp(-(now - startUs) / 6e8));
        if (!strcmp(line + 1, "GetAcquisitionLineTime")) snprintf(value, sizeof value, "%d", lineTimeUs);
        if (!strcmp(line + 1, "GetBaseTimeCounter")) snprintf(value, sizeof value, "%lld", now - baseTimeUs);
        Answer(c, value);
    }
    else if (!strcmp(line, "SetAcquisitionStop"))
        running = 0;
    else if (!strcmp(line, "SetAcquisitionStart"))
        running = 1;
    else if (!strcmp(line, "SetResetPictureCounter"))
        picCnt = 0;
    else if (!strcmp(line, "SetResetBaseTimeCounter"))
        baseTimeUs = now;
    else if (!strncmp(line, "SetAcquisitionLineTime=", 23) && atoi(line + 23) > 0)
        lineTimeUs = atoi(line + 23);
}

/* One profile across the belt at z = 200 mm, 62 mm of it, a little more than the far field
   width; a ball of radius 20 mm passes every 100 mm of belt, 0.1 mm a profile. */
static void SendProfile(int c, long long now)
{
    static int32_t frame[2 + 8 + 4 * POINTS];
    int32_t *p = frame + 10;
    double y = fmod(encoder * 0.1, 100.0) - 50.0, r2 = 400.0 - y * y;
    int i;
    UpdateStatus(c, now);
    if (queued + (int)sizeof frame > sndBuf)
        lastDropUs = now; /* no room: dropped, its picture count is skipped */
    else
    {
        frame[0] = 'P';
        frame[1] = (int32_t)sizeof frame - 8;
        frame[2] = picCnt;
        frame[3] = (int32_t)encoder;
        frame[4] = r2 > 0; /* USRIO: a light barrier sees the ball */
        memcpy(frame + 5, status, sizeof status);
        frame[9] = POINTS;
        for (i = 0; i < POINTS; i++, p += 4)
        {
            double x = -31.0 + 62.0 * i / POINTS, h = r2 - x * x > 0 ? sqrt(r2 - x * x) : 0;
            p[0] = (int32_t)(x * 1000);
            p[1] = (int32_t)((200.0 - h) * 1000);
            p[2] = h > 0 ? 600 + (int)(20 * h) : 300 + (i * 7) % 50;
            p[3] = h > 0 ? 4 : 6;
        }
        SendAll(c, frame, sizeof frame);
    }
    picCnt = (picCnt + 1) & 0xFFFF;
    encoder++;
}

static void Serve(int c)
{
    char buf[4096], line[300];
    int len = 0, i, n;
    long long next = NowUs();
    running = 1;
    lineTimeUs = 2000;
    picCnt = 0;
    for (;;)
    {
        long long now = NowUs(), wait = running ? next - now : 100000;
        struct timespec timeout = { 0, 0 };
        struct pollfd pfd = { c, POLLIN, 0 };
        if (wait > 0) { timeout.tv_sec = wait / 1000000; timeout.tv_nsec = wait % 1000000 * 1000; }
        if (ppoll(&pfd, 1, &timeout, NULL) > 0)
        {
            if ((n = recv(c, buf, sizeof buf, 0)) <= 0) return;
            for (i = 0; i < n; i++)
                if (buf[i] == '\r' || buf[i] == '\n')
                {
                    line[len] = 0;
                    if (len) Command(c, line);
                    len = 0;
                }
                else if (len < (int)sizeof line - 1)
                    line[len++] = buf[i];
            continue;
        }
        now = NowUs();
        if (running && now >= next)
        {
            SendProfile(c, now);
            next += lineTimeUs;
            if (next < now) next = now;
        }
    }
}

int main(void)
{
    struct sockaddr_in addr = { 0 };
    int one = 1, s = socket(AF_INET, SOCK_STREAM, 0);
    signal(SIGPIPE, SIG_IGN);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(PORT);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(s, (struct sockaddr *)&addr, sizeof addr) || listen(s, 1))
    {
        perror("ScannerStandIn: 127.0.0.1:32001");
        return 1;
    }
    fprintf(stderr, "ScannerStandIn: listening on 127.0.0.1:%d\n", PORT);
    startUs = baseTimeUs = NowUs();
    for (;;)
    {
        int c = accept(s, NULL, NULL);
        if (c < 0) continue;
        Serve(c);
        close(c);
    }
}
