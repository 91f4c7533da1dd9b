/*
 * Stand-in for the speaker processor (the 1-input / 2-output DSP on the USB serial port).
 * Not the device's firmware: it keeps the 4 channel-mode slots (A-D = 0-3) and speaks the
 * frame protocol on stdin/stdout, so that socat can join it to a pseudo-terminal.
 *   frame: 5A 5A | sum u16 LE | len u16 LE (3 + n) | fun u16 LE | dir | n data bytes
 *   Read  [slot]          -> Read  [slot] + slot blob
 *   Write [slot] + blob   -> stores it, Write [slot]
 * Slots 0 and 1 hold 324 bytes (all settings), 2 and 3 hold 48 (the mode EQs); all zero at start.
 * A frame with a bad checksum is dropped. Every frame taken and sent is printed on stderr.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

enum { FUN_READ = 1, FUN_WRITE = 2, DIR_TO_DEVICE = 0, DIR_TO_PC = 1 };

static unsigned char slots[4][324];
static const int slot_size[4] = { 324, 324, 48, 48 };

static void log_frame(const char *what, int fun, int dir, const unsigned char *data, int n)
{
    fprintf(stderr, "%s fun=%s dir=%s slot=%d len=%d data=", what,
            fun == FUN_READ ? "Read" : fun == FUN_WRITE ? "Write" : "?",
            dir == DIR_TO_DEVICE ? "ToDevice" : "ToPC", n > 0 ? data[0] : -1, n);
    for (int i = 0; i < n; i++) fprintf(stderr, "%s%02X", i ? " " : "", data[i]);
    fprintf(stderr, "\n");
}

static void send_frame(int fun, const unsigned char *data, int n)
{
    static unsigned char out[16 + 324];
    int len = 3 + n;
    unsigned sum = 0;
    out[4] = len & 0xFF; out[5] = len >> 8;
    out[6] = fun & 0xFF; out[7] = fun >> 8;
    out[8] = DIR_TO_PC;
    memcpy(out + 9, data, n);
    for (int i = 4; i < 9 + n; i++) sum += out[i];
    out[0] = out[1] = 0x5A;
    out[2] = sum & 0xFF; out[3] = (sum >> 8) & 0xFF;
    log_frame("sent", fun, DIR_TO_PC, data, n);
    write(1, out, 9 + n);
}

static void take_frame(int fun, int dir, const unsigned char *data, int n)
{
    log_frame("took", fun, dir, data, n);
    if (n < 1 || data[0] > 3) return;
    int slot = data[0];
    unsigned char reply[1 + 324];
    reply[0] = slot;
    if (fun == FUN_READ) {
        memcpy(reply + 1, slots[slot], slot_size[slot]);
        send_frame(FUN_READ, reply, 1 + slot_size[slot]);
    } else if (fun == FUN_WRITE) {
        int size = n - 1 < slot_size[slot] ? n - 1 : slot_size[slot];
        memcpy(slots[slot], data + 1, size);
        send_frame(FUN_WRITE, reply, 1);
    }
}

int main(void)
{
    static unsigned char buf[65536 + 16];
    int have = 0;
    setvbuf(stderr, NULL, _IOLBF, 0);
    for (;;) {
        int r = read(0, buf + have, sizeof buf - have);
        if (r <= 0) return 0;
        have += r;
        for (;;) {
            int start = 0;
            while (start + 1 < have && !(buf[start] == 0x5A && buf[start + 1] == 0x5A)) start++;
            memmove(buf, buf + start, have - start);
            have -= start;
            if (have < 9) break;
            int len = buf[4] | buf[5] << 8;
            if (have < 6 + len) break;
            unsigned sum = 0;
            for (int i = 4; i < 6 + len; i++) sum += buf[i];
            if ((sum & 0xFFFF) == (unsigned)(buf[2] | buf[3] << 8))
                take_frame(buf[6] | buf[7] << 8, buf[8], buf + 9, len - 3);
            else
                fprintf(stderr, "dropped: bad checksum\n");
            memmove(buf, buf + 6 + len, have - 6 - len);
            have -= 6 + len;
        }
    }
}
