#!/usr/bin/env python3
"""Device stand-in, not the unit: a plain serial peer on a pseudo-terminal that speaks the
framing and commands that the program's own code builds and parses (ENET3_Manage.cs,
Message_Builder_Class.cs, Message_Parser_Class.cs), so that the device jobs can run without
the unit. It keeps the settings, counters and fault list it is sent and answers from them;
its own identity and readings are the plain values below.

    python3 stubs/device_standin.py [/dev/ttyUSB<n> [stuck]]

links the pty as the given name (by default the first free /dev/ttyUSB<n>) and prints it. With
"stuck" after the port it starts as a unit stuck waiting to be upgraded (for Rescue Burn): it asks
for the info block by itself, again each second until it is answered.
While idle it reports rule events (404) and histogram values (408) from the rules and histograms
it stores, some seconds after they are stored and again from time to time.
Mono opens a pty only with stubs/pty_serial_shim.so preloaded (see README.md).
"""
import os
import select
import signal
import sys
import time
import termios
import tty

VERSION = bytes([9, 70, 2, 1, 0xA0, 0x12, 0x34, 0x56, 0x78])   # SW 9.70, HW 2.01, Simple Privates, serial
DIAGNOSTIC = bytes([0x09, 0x01, 0x00, 0x01, 0x01, 0x01, 0x2C])  # CAN + minus detect, OBD CAN, ignition on, analog 300
VIN = b"STANDIN0000000001"
DRIVER_ID = b"DRIVER0001"
FAULT_CODES = [(0x0123, 1), (0x4123, 1), (0x8001, 0)]          # code, 1 = added
CAN_IDX = bytes([5, 2]) + (0x18FEF100).to_bytes(4, "big") + (0x0CF00400).to_bytes(4, "big")
CAN_MSGX = bytes([8, 1, 2, 3, 4, 5, 6, 7, 8])
SCAN_COUNT = 12
PARAMETER_READING = 1500     # what every stored parameter reads when current values are asked for
CAR_TYPE = 1
LATER_SECONDS = 0.3          # unsolicited answers of scan / CAN IDX / MSGX come this much later
BURN_SECONDS = 75            # the flash burn takes this long before the end block is asked for
EVENTS_SECONDS = 3           # rule events and histogram values are reported this often while idle
IDLE_SECONDS = 1             # the program is idle when it has sent nothing for this long

# Global_Params_Struct's defaults, laid out as its 49-byte block.
GLOBALS = bytes([0x03, 0xE9, 0x03, 0xE8, 10, 10, 9, 0, 1, 1, 0, 0, 0, 0, 0, 3, 19, 1, 0, 0, 3, 3, 1, 0, 1]
                + [0] * 10 + [0xFF] * 4 + [0] + [0xFF] * 4 + [0] + [0xFF] * 4)

ACK = b"<\xff\xff\xff>"


def escape(data):
    out = bytearray()
    for b in data:
        out += {0x3C: b"\x10\x01", 0x3E: b"\x10\x02", 0x10: b"\x10\x10"}.get(b, bytes([b]))
    return bytes(out)


def frame(body):
    return b"<" + escape(body + bytes([sum(body) & 0xFF])) + b">"


def split_records(data, size_of):
    records, i = [], 0
    while i < len(data):
        n = size_of(data, i)
        records.append(data[i:i + n])
        i += n
    return records


SIZES = {
    "params": lambda d, i: 22,
    "rules": lambda d, i: 9 + d[i + 8],
    "histograms": lambda d, i: 16 + 2 * d[i + 15],
}
SETS = {1: "params", 2: "params", 3: "rules", 4: "rules", 5: "histograms", 6: "histograms"}
GETS = {7: ("params", 401), 8: ("rules", 402), 9: ("histograms", 403)}
DELETES = {10: "params", 11: "rules", 12: "histograms"}


class Unit:
    def __init__(self, fd, slave, stuck=False):
        self.fd = fd
        self.slave = slave
        self.alt = False
        self.stored = {"params": [], "rules": [], "histograms": []}
        self.globals = GLOBALS
        self.car_type = CAR_TYPE
        self.counters = {317: 0, 319: 0, 321: 0}     # odometer, engine time, fuel
        self.faults = list(FAULT_CODES)
        self.pending = []        # frames of a multi-frame answer, sent one per tool ACK
        self.later = []          # (time, bytes) to send later
        self.buffer = None       # the frame being received, escaped
        self.upgrade = bytearray() if stuck else None   # the upgrade block being received, or None
        self.blocks = []
        self.last_byte = 0.0
        self.stuck = stuck       # asks for the info block until it is answered
        self.asked, self.asked_at = b"{\xff\xfe}", 0.0
        self.next_report = None  # when rule events and histogram values are next reported
        self.reported = 0.0
        self.reports = 0

    def send(self, data):
        os.write(self.fd, data)

    # --- replies -----------------------------------------------------------------------
    def head(self, fields):
        return (b"0,0," if self.alt else b"") + fields

    def reply(self, kind, data, filler=False, last=1, number=1):
        config = int.from_bytes(self.globals[0:2], "big")
        return frame(self.head(b"%d,1,%d,%d,%d," % (kind, last, number, config)) + (b"\0" if filler else b"") + data)

    def special(self, ok):
        return frame(self.head(b"154,%d" % (1 if ok else 0)))

    def records_reply(self, kind, records, max_size):
        frames, chunk = [], b""
        for record in records:
            if chunk and len(chunk) + len(record) + 24 > max_size:
                frames.append(chunk)
                chunk = b""
            chunk += record
        frames.append(chunk)
        return [self.reply(kind, chunk, True, int(n == len(frames)), n) for n, chunk in enumerate(frames, 1)]

    # --- incoming bytes ----------------------------------------------------------------
    def feed(self, data):
        self.send(data)          # the unit echoes every byte it receives
        self.last_byte = time.time()
        for b in data:
            if self.upgrade is not None:
                self.upgrade.append(b)
            elif b == 0x3C:
                self.buffer = bytearray()
            elif self.buffer is not None and b == 0x3E:
                raw, self.buffer = bytes(self.buffer), None
                self.on_frame(raw)
            elif self.buffer is not None:
                self.buffer.append(b)

    def on_frame(self, raw):
        if raw == b"\xff\xff\xff":
            if self.pending:
                self.send(self.pending.pop(0))
            return
        body = raw.replace(b"\x10\x01", b"<").replace(b"\x10\x02", b">").replace(b"\x10\x10", b"\x10")
        if len(body) < 5 or sum(body[:-1]) & 0xFF != body[-1]:
            return
        self.alt = body[1] == 0x2C
        fields = body[4:-1].split(b",", 5)
        if len(fields) == 6:
            self.command(int(fields[1]), fields[5])

    def command(self, cmd, payload):
        answers = []
        if cmd == 308:
            answers = [self.reply(412, VERSION)]
        elif cmd == 301:
            answers = self.command_301(payload[0], payload[1:])
        elif cmd == 302:
            self.globals = payload[:49]
            answers = [self.special(True)]
        elif cmd == 303:
            answers = [self.reply(410, self.globals)]
        elif cmd == 306:
            answers = [self.reply(411, DIAGNOSTIC)]
        elif cmd == 307:
            answers = [self.special(bool(self.stored["params"]))]
        elif cmd == 309:
            self.upgrade = bytearray()
            self.later.append((time.time() + LATER_SECONDS, b"{\xff\xfe}"))
        elif cmd == 316:
            answers = [self.reply(404, bytes([1 if self.globals[23] else 0]))]
        elif cmd in (317, 319, 321):
            self.counters[cmd] = int.from_bytes(payload[:4], "big")
            answers = [ACK]
        elif cmd in (318, 320, 322):
            answers = [self.reply(cmd, self.counters[cmd - 1].to_bytes(4, "big"))]
        elif cmd in (305, 314, 315, 324):
            answers = [ACK]
            readings = b"".join(p[:2] + b"\0\4" + PARAMETER_READING.to_bytes(4, "big") for p in self.stored["params"])
            if cmd == 324 and readings:
                self.later.append((time.time() + LATER_SECONDS, self.reply(405, readings, True)))
        elif cmd in (312, 313, 323):
            answers = [ACK]
            later = {312: (424, SCAN_COUNT.to_bytes(2, "big")), 313: (425, CAN_IDX), 323: (427, CAN_MSGX)}[cmd]
            self.later.append((time.time() + LATER_SECONDS, self.reply(later[0], later[1], True)))
        if answers:
            self.send(answers[0])
            self.pending = answers[1:]

    def command_301(self, sub, data):
        if sub in SETS:
            kind = SETS[sub]
            if sub % 2:
                self.stored[kind] = []
            self.stored[kind] += split_records(data, SIZES[kind])
            if kind != "params":
                self.next_report = time.time() + EVENTS_SECONDS
            return [self.special(True)]
        if sub in DELETES:
            self.stored[DELETES[sub]] = []
            return [self.special(True)]
        if sub in GETS:
            kind, answer = GETS[sub]
            if not self.stored[kind]:
                return [self.special(False)]
            return self.records_reply(answer, self.stored[kind], int.from_bytes(data[:2], "big"))
        if sub == 30:
            self.car_type = int.from_bytes(data[:2], "big")
            return [self.special(True)]
        if sub == 31:
            return [self.reply(416, self.car_type.to_bytes(2, "big"), True)]
        if sub == 25:
            if not self.faults:
                return [self.special(False)]
            return self.records_reply(413, [c.to_bytes(2, "big") + bytes([s]) for c, s in self.faults], 1000)
        if sub == 26:
            self.faults = []
            return [self.special(True)]
        if sub == 27:
            return [self.special(True)]
        if sub == 28:
            return [self.reply(414, VIN, True)]
        if sub == 35:
            return [self.reply(423, DRIVER_ID, True)]
        return []

    # --- version upgrade: '{' id(2) count data checksum '}' blocks, asked for by '{' id(2) '}' ---
    def on_block(self):
        block, self.upgrade = bytes(self.upgrade), bytearray()
        self.stuck = False
        good = (len(block) >= 6 and block[0] == 0x7B and block[-1] == 0x7D
                and sum(block[1:-2]) & 0xFF == block[-2] and (len(block) - 6) % 256 == block[3])
        block_id = int.from_bytes(block[1:3], "big") if good else None
        if block_id == 0xFFFE:
            self.blocks = list(range(int.from_bytes(block[4:6], "big")))
        elif good and self.blocks and block_id == self.blocks[0]:
            self.blocks.pop(0)
        elif not good:
            self.blocks = self.blocks or [0]
            self.send(self.asked)
            return
        if self.blocks:
            self.asked = b"{" + self.blocks[0].to_bytes(2, "big") + b"}"
            self.send(self.asked)
        else:
            self.upgrade = None
            self.later.append((time.time() + BURN_SECONDS, b"{\xff\xff}"))

    # --- idle reports: 404 rule events and 408 histogram values, from what is stored ---------
    def report(self, now):
        self.reports += 1
        rules = [r[0:4] + int(now).to_bytes(4, "big") + (self.reports & 0xFFFF).to_bytes(2, "big") for r in self.stored["rules"]]
        histograms = [h[0:2] + h[12:13] + h[15:16 + 2 * h[15]]
                      + (self.reports.to_bytes(4, "big") + PARAMETER_READING.to_bytes(4, "big") * h[15]) * h[12]
                      for h in self.stored["histograms"]]
        size = int.from_bytes(self.globals[2:4], "big")
        frames = ((self.records_reply(404, rules, size) if rules else [])
                  + (self.records_reply(408, histograms, size) if histograms else []))
        if frames:
            self.send(frames[0])
            self.pending = frames[1:]
            self.reported = now
        self.next_report = now + EVENTS_SECONDS

    def tick(self):
        now = time.time()
        if self.upgrade and now - self.last_byte > 0.05:
            self.on_block()
        if self.stuck and not self.upgrade and now - self.asked_at > 1:
            termios.tcflush(self.slave, termios.TCIFLUSH)    # an ask that nobody read is replaced
            self.send(self.asked)
            self.asked_at = now
        # reported only while the program answers the reports: a closed program is not written to
        if (self.next_report and now >= self.next_report and now - self.last_byte > IDLE_SECONDS
                and self.last_byte > self.reported and not self.pending and not self.later and self.upgrade is None):
            self.report(now)
        for item in [item for item in self.later if item[0] <= now]:
            self.later.remove(item)
            self.send(item[1])
            if item[1] == b"{\xff\xfe}":
                self.asked = item[1]


def main():
    master, slave = os.openpty()
    tty.setraw(slave)
    link = sys.argv[1] if len(sys.argv) > 1 else next(
        "/dev/ttyUSB%d" % n for n in range(100) if not os.path.lexists("/dev/ttyUSB%d" % n))
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print(link, flush=True)
    unit = Unit(master, slave, sys.argv[2:3] == ["stuck"])
    signal.signal(signal.SIGTERM, lambda *args: sys.exit(0))
    try:
        while True:
            ready, _, _ = select.select([master], [], [], 0.01)
            if ready:
                unit.feed(os.read(master, 4096))
            unit.tick()
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
