#!/usr/bin/env python3
"""Stand-in for the devices on the programs' serial lines, one per process, on a pseudo-terminal.

  driver: the LED driver on its serial line (9600 8N1). Answers the frames
          5A FF CMD FF LEN FF CHK FF d0 FF ... with the echo of the request plus one reply frame,
          stores every write (cmd 0, 2, 4, 7, 0x0B, 0x0D) and returns it on the matching read
          (cmd 1, 3, 5, 8, 0x0C, 0x0E), answers cmd 6 (system values) and cmd 9 (input values)
          from its own state, the launcher's 2400-baud probe (4D FF 4F FF 53 FF 4F FF 4C FF ..., 15
          bytes) with the echo only, the log read (the same with 52 FF BA FF 21 FF) with the echo
          and the cmd-6 frame,
          the 84-byte production block (no fillers) with 4F FF 4B FF 00 FF 00 FF 00 FF and no echo
          when its sum is right (nothing otherwise), and takes the
          bootloader stream of the firmware update (A5 FF 5A FF AA FF 01 FF 00 FF S2 FF S1 FF S0 FF,
          then S data bytes each followed by FF) into the file given by --fw-out. With --log FILE
          it appends each request frame it takes, in hex, to FILE. With --old it is a driver of the
          older kind: it answers the probe after the echo with 4C FF 01 FF 00 FF 00 FF 00 FF and
          leaves the 5A FF frames of the newer protocol unanswered.
  sp:     the serial "SP" NFC reader (115200) with one tag in front of it: frames
          3A CMD SUB LEN payload CS 0D 0A for the UID (A9 02), reads (A9 03) and writes (A7 03)
          of a byte-addressed tag memory of 512 bytes, blank (zero) at start.

Usage: python3 simdev.py driver|sp LINK [--fw-out FILE] [--log FILE] [--old] [--silent]
LINK is the path the pty is linked at, e.g. /dev/ttySCOM1 (Mono lists /dev/ttyS*, the programs take
names containing COM). The link is removed on SIGTERM/SIGINT. --silent reads and answers nothing.
"""
import argparse
import os
import signal
import sys
import time
import tty


def ff(values):
    """Each value followed by the filler 0xFF."""
    return bytes(b for v in values for b in (v & 0xFF, 0xFF))


def frame(cmd, data):
    return ff([0x5A, cmd, len(data), sum(data)] + data)


def u16s(values):
    return [b for v in values for b in ((v >> 8) & 0xFF, v & 0xFF)]


def u16(data, k):
    return (data[k] << 8) | data[k + 1]


# Write command -> the read command that returns what it stored.
WRITE_READ = {0x00: 0x01, 0x02: 0x03, 0x04: 0x05, 0x07: 0x08, 0x0B: 0x0C, 0x0D: 0x0E}


class Driver:
    def __init__(self, fw_out, log, old):
        self.fw_out = fw_out
        self.log = log
        self.old = old
        self.start = time.monotonic()
        self.t_max = 0
        self.hot = 0
        self.fw_size = 0
        self.fw_raw = bytearray()
        # Stored data as the reads return it, until the program writes its own.
        self.store = {
            # Parameter block: Iset1 700 mA, max power 100, timing 7 days,
            # OTP 100 C, Jobs 0x0004, version 1.2, model 0, rated 100 W / 48 V / 2100 mA, nout 1.
            0x01: list(bytes.fromhex(
                '03ff02bc00640a0405070700006400785000f03c016832'
                '01e03202584602d0640000000000e4010004010200000a1e0c1e0e1e101e121e'
                '141e161e181e1a1e1c1e1e1e201e221e241e006400300834000001')),
            0x03: u16s(range(400, 4001, 400)),                    # voltage calibration Uk1..Uk10
            0x05: u16s(range(210, 2101, 210)),                    # current calibration Ik1..Ik10
            0x08: u16s(1023 * k // 10 for k in range(10, -1, -1)),  # PWM table pwm11..pwm1
            0x0C: u16s(1023 * k // 10 for k in range(11)),        # dim line DimLine1..11
            # switch: event, out1..out4, light-off %, light-on %, delay, out5
            0x0E: [0x03] + u16s([614, 716, 818, 921]) + [40, 60, 3] + u16s([1023]),
        }

    def system_values(self):
        """cmd 6: temperatures from the load, over-temperature count, work time, output."""
        p = self.store[0x01]
        i_out, v_out, i_rated = u16(p, 2), u16(p, 75) * 1000, max(u16(p, 77), 1)
        t = min(40 + 70 * i_out // i_rated, 255)
        self.t_max = max(self.t_max, t)
        self.hot += t > (p[37] & 0x7F)
        work = int(time.monotonic() - self.start)              # counted in seconds here
        nout = p[81]
        return ([t, self.t_max, self.t_max, self.t_max] + u16s([self.hot])
                + list(work.to_bytes(4, 'big')) + [nout] + list(v_out.to_bytes(4, 'big')) + u16s([i_out]))

    def input_values(self):
        """cmd 9: mains 230 V 50 Hz, PF 0.98, input power = output power / 0.9."""
        p = self.store[0x01]
        p_out = u16(p, 75) * u16(p, 2) / 1000.0                # W
        p_in = p_out / 0.9
        i_in = round(p_in / (230 * 0.98) * 1000)               # mA
        return u16s([230, i_in, round(p_in * 10)]) + [50, 98]

    def note(self, req):
        if self.log:
            with open(self.log, 'a') as f:
                f.write(req.hex(' ').upper() + '\n')

    def handle(self, buf):
        """Takes what it can from buf; returns (rest, bytes to write)."""
        if self.fw_size:
            n = min(len(buf), 2 * self.fw_size - len(self.fw_raw))
            self.fw_raw += buf[:n]
            if len(self.fw_raw) == 2 * self.fw_size:
                if self.fw_out:
                    # Data bytes sit at even positions; a data byte 0xFF arrives as FF FF.
                    with open(self.fw_out + '.part', 'wb') as f:
                        f.write(bytes(self.fw_raw[0::2]))
                    os.replace(self.fw_out + '.part', self.fw_out)
                self.fw_size = 0
                self.fw_raw = bytearray()
            return buf[n:], b''
        if any(p.startswith(buf) for p in (b'\x4D\xFF', b'\x5A\xFF', b'\xA5\xFF\x5A\xFF\xAA\xFF')):
            return buf, None                                    # start of a frame: wait for more
        if buf[:2] == b'\x4D\xFF':                              # "MOSO" and a letter, 15 bytes
            if len(buf) < 15:
                return buf, None
            self.note(buf[:15])
            if buf[8] == ord('R'):                              # log read: the cmd-6 values
                return buf[15:], buf[:15] + frame(0x06, self.system_values())
            return buf[15:], buf[:15] + (ff([0x4C, 1, 0, 0, 0]) if self.old else b'')
        if buf[:6] == b'\xA5\xFF\x5A\xFF\xAA\xFF':              # bootloader unlock with size
            if len(buf) < 16:
                return buf, None
            self.fw_size = (buf[10] << 16) | (buf[12] << 8) | buf[14]
            return buf[16:], b''
        if buf[:1] == b'\x5A' and len(buf) >= 2 and buf[1] != 0xFF:
            # Production block: 83 values of the cmd-0 frame without fillers, then their sum.
            if len(buf) < 84:
                return buf, None
            block = buf[:84]
            if sum(block[:83]) & 0xFF != block[83]:
                return buf[84:], b''
            self.store[0x01][:79] = list(block[4:83])
            return buf[84:], ff(b'OK\x00\x00\x00')
        if buf[:2] == b'\x5A\xFF':
            if len(buf) < 8 or len(buf) < 8 + 2 * buf[4]:
                return buf, None
            n = 8 + 2 * buf[4]
            req, cmd, data = buf[:n], buf[2], list(buf[8:n:2])
            self.note(req)
            if self.old:
                return buf[n:], b''
            if cmd in WRITE_READ:
                self.store[WRITE_READ[cmd]] = data
                reply = frame(cmd, [0x55])
            elif cmd in self.store:
                reply = frame(cmd, self.store[cmd])
            elif cmd == 0x06:
                reply = frame(cmd, self.system_values())
            elif cmd == 0x09:
                reply = frame(cmd, self.input_values())
            else:                                               # 0x0A, 0x53 go-to-boot: echo
                reply = b''
            return buf[n:], req + reply
        return buf[1:], b''                                     # resync


class SpReader:
    UID = bytes.fromhex('E002080123456789')

    def __init__(self):
        self.mem = bytearray(512)

    def reply(self, cmd, sub, payload):
        body = bytes([cmd, sub, len(payload) & 0xFF]) + payload
        return b'\x3A' + body + bytes([sum(body) & 0xFF, 0x0D, 0x0A])

    def handle(self, buf):
        start = buf.find(b'\x3A')
        if start < 0:
            return b'', b''
        buf = buf[start:]
        if len(buf) < 4 or len(buf) < buf[3] + 7:
            return buf, None
        req, buf = buf[:buf[3] + 7], buf[buf[3] + 7:]
        cmd, sub = req[1], req[2]
        if (cmd, sub) == (0xA9, 0x02):
            return buf, self.reply(0xAA, 0x02, self.UID)
        addr = (req[12] << 8) | req[13]
        if (cmd, sub) == (0xA9, 0x03):
            n = req[14]
            return buf, self.reply(0xAA, 0x03, self.UID + req[12:14] + bytes(self.mem[addr:addr + n]))
        if (cmd, sub) == (0xA7, 0x03):
            n = req[3] - 10
            self.mem[addr:addr + n] = req[14:14 + n]
            return buf, self.reply(0xA8, 0x03, self.UID + req[12:14] + bytes([n]))
        return buf, b''


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('mode', choices=['driver', 'sp'])
    ap.add_argument('link')
    ap.add_argument('--fw-out')
    ap.add_argument('--log')
    ap.add_argument('--old', action='store_true')
    ap.add_argument('--silent', action='store_true')
    args = ap.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)                                           # raw, no echo
    if os.path.lexists(args.link):
        os.unlink(args.link)
    os.symlink(os.ttyname(slave), args.link)

    def stop(signum, frm):
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    device = Driver(args.fw_out, args.log, args.old) if args.mode == 'driver' else SpReader()
    buf = b''
    try:
        while True:
            buf += os.read(master, 4096)                        # the slave stays open here
            if args.silent:
                buf = b''
            out = b''
            while buf:
                buf, written = device.handle(buf)
                if written is None:
                    break
                out += written
            if out:
                os.write(master, out)                           # echo + reply in one write
    finally:
        if os.path.realpath(args.link) == os.ttyname(slave):   # not a newer simulator's link
            os.unlink(args.link)


if __name__ == '__main__':
    main()
