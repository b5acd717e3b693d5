#!/usr/bin/env python3
"""Stand-in for the USB keyboard (the FL8000 keypad family or the KC350_B full keyboard).

It is the HID device that stubs/Win32 (libwin32stub.so) opens for GenericHid.HIDCommonClass.

Settings (environment):
  ALVOVO_KEYBOARD        Unix socket it listens on while plugged in (default /tmp/alvovo-keyboard.sock)
  ALVOVO_KEYBOARD_MODEL  FL8000, FL8000S, FL8000U, FL8000X or KC350_B (default FL8000)
  ALVOVO_KEYBOARD_STATE  its memory: G-key table, colour, brightness (default <socket>.json)

Connection: on connect it sends vendor id 0x3E2A and its product id (2 + 2 bytes, little-endian),
then, once ready (HELLO_DELAY later, as a device after being opened), the hello report; afterwards
8-byte reports both ways. Byte 0 is always the report id 0x06.

PC -> keyboard (F = frame 0x0E keypad family / 0x0D full keyboard; the frame byte is not checked):
  06 04 01 00 00 00 00 00  send the G-key table (records), then the end report
  06 F  t  G  k  00 00 00  assign t (2 text, 3 mouse, 4 media, 5 launch, 6 hotkey) with key k; ack
  06 F  01 G  vk s  tH tL  one macro event: s bit0 down(1)/up(0), bit1 first, bit2 last event;
                           tH tL the delay after it in ms; the last event stores the macro; ack
  06 F  07 G  00 ...       keypad: delete G key
  06 F  t  G' 00 ...       full keyboard: delete when G' = (m<<6)+0x30+g
  06 F  08 c  b  ...       lighting: colour c, brightness b
  06 0E 0A 00 ...          keypad: clear the table, answer CmdDetail 10
  06 0D 09 01 02 03 00 00  full keyboard: the same
  06 0E 09 00 ...          FL8000X: may the profile switch? CmdDetail 9, Gnumber 1 free / 0 busy
  G is g-1 on the keypad family and (m<<6)+g on the full keyboard (keypad keys are mode 1).

Keyboard -> PC: 06 K d (m<<6)|g k s tH tL
  K (CmdID) 1 hello, 2 table record, 3 key or status report, 4 end of table
  d CmdDetail, m Mode (0 = status report), g Gnumber, k KeyValue (0xFF deleted),
  s bit7 EventStatus, bits 5-6 batch, bits 0-4 EventNumber (events numbered in batches of 20),
  tH tL EventTime in ms.
  hello 06 01 00..; ack 06 03 00 01 00..; clear done 06 03 0A 00 00..; switch 06 03 09 0g 00..;
  end 06 04 00..; text/launch key pressed 06 03 02|05 (m<<6)|g 00..; recorded event
  06 03 01 (m<<6)|g vk s tH tL; deleted 06 03 00 (m<<6)|g FF 00 00 00.

A person drives it from stdin (one reply line on stdout per command; traffic goes to stderr):
  press N              press G key N
  record N VK:D:MS...  record on the keyboard for G key N: key code, 1 down / 0 up, delay in ms
  delete N             delete G key N on the keyboard
  mode M               KC350_B: use mode M (1-3) for press/record/delete
  unplug | plug        pull the cable out / put it back
  show | quit
"""
import json
import os
import select
import signal
import socket
import sys
import time

VENDOR = 0x3E2A
PRODUCTS = {"FL8000": 0x8000, "FL8000S": 0x8001, "FL8000U": 0x8002, "FL8000X": 0x8003, "KC350_B": 0x0350}
KIND_HELLO, KIND_RECORD, KIND_REPORT, KIND_END = 1, 2, 3, 4
HELLO_DELAY = 0.05
NAMES = {1: "macro", 2: "text", 3: "mouse", 4: "media", 5: "launch", 6: "hotkey"}


def log(text):
    sys.stderr.write(text + "\n")
    sys.stderr.flush()


class Keyboard:
    def __init__(self):
        self.path = os.environ.get("ALVOVO_KEYBOARD") or "/tmp/alvovo-keyboard.sock"
        self.model = os.environ.get("ALVOVO_KEYBOARD_MODEL") or "FL8000"
        self.state_path = os.environ.get("ALVOVO_KEYBOARD_STATE") or self.path + ".json"
        self.keypad = self.model != "KC350_B"
        self.table, self.colour, self.brightness = {}, 0, 0
        self.pending = {}
        self.mode = 1
        self.busy_until = 0.0
        self.hello_at = None
        self.listener = self.conn = None
        self.inbox = b""
        if os.path.exists(self.state_path):
            with open(self.state_path) as f:
                state = json.load(f)
            self.table = {(e["mode"], e["g"]): e for e in state["table"]}
            self.colour, self.brightness = state["colour"], state["brightness"]

    def save(self):
        state = {"table": [self.table[k] for k in sorted(self.table)], "colour": self.colour, "brightness": self.brightness}
        # written aside and renamed, so a reader never sees a half-written memory
        with open(self.state_path + ".new", "w") as f:
            json.dump(state, f)
        os.replace(self.state_path + ".new", self.state_path)

    # ---- cable ----
    def plug(self):
        if os.path.exists(self.path):
            os.unlink(self.path)
        self.listener = socket.socket(socket.AF_UNIX, socket.SOCK_STREAM)
        self.listener.bind(self.path)
        self.listener.listen(4)

    def unplug(self):
        self.drop()
        if self.listener:
            self.listener.close()
            self.listener = None
            os.unlink(self.path)

    def drop(self):
        if self.conn:
            self.conn.close()
            self.conn = None
            self.inbox = b""

    def accept(self):
        conn, _ = self.listener.accept()
        self.drop()
        self.conn = conn
        conn.sendall(bytes([VENDOR & 0xFF, VENDOR >> 8, PRODUCTS[self.model] & 0xFF, PRODUCTS[self.model] >> 8]))
        self.hello_at = time.time() + HELLO_DELAY
        log("opened by the PC")

    # ---- reports ----
    def send(self, kind, detail=0, mode=0, g=0, key=0, down=0, index=0, ms=0):
        s = (down << 7) | ((index // 20 + 1) << 5) | (index % 20 + 1) if kind in (KIND_RECORD, KIND_REPORT) and mode else 0
        if self.conn:
            self.conn.sendall(bytes([6, kind, detail, (mode << 6) | g, key, s, ms >> 8 & 0xFF, ms & 0xFF]))

    def ack(self):
        self.send(KIND_REPORT, 0, 0, 1)

    def receive(self):
        data = self.conn.recv(4096)
        if not data:
            self.drop()
            log("closed by the PC")
            return
        self.inbox += data
        while len(self.inbox) >= 8:
            packet, self.inbox = self.inbox[:8], self.inbox[8:]
            self.handle(packet)

    def key_of(self, b):
        """(mode, g, delete) from byte 3."""
        if self.keypad:
            return 1, b + 1, False
        if b & 0x30 == 0x30:
            return b >> 6, b & 0x0F, True
        return b >> 6, b & 0x3F, False

    def handle(self, p):
        log("PC: " + p.hex(" "))
        t = p[2]
        if p[1] == 0x04 and t == 0x01:
            for (m, g) in sorted(self.table):
                e = self.table[(m, g)]
                if e["type"] == 1:
                    for i, (vk, down, ms) in enumerate(e["events"]):
                        self.send(KIND_RECORD, 1, m, g, vk, down, i, ms)
                else:
                    self.send(KIND_RECORD, e["type"], m, g, e["key"])
            self.send(KIND_END)
        elif t == 0x08:
            self.colour, self.brightness = p[3], p[4]
            self.save()
        elif (self.keypad and t == 0x0A) or (not self.keypad and t == 0x09 and p[3:6] == b"\x01\x02\x03"):
            self.table.clear()
            self.save()
            self.send(KIND_REPORT, 10)
        elif self.keypad and t == 0x09:
            if self.model == "FL8000X":
                self.send(KIND_REPORT, 9, 0, 1 if time.time() >= self.busy_until else 0)
        elif self.keypad and t == 0x07:
            self.table.pop((1, p[3] + 1), None)
            self.save()
        elif 1 <= t <= 6:
            m, g, delete = self.key_of(p[3])
            if delete:
                self.table.pop((m, g), None)
                self.save()
            elif t == 1:
                if p[5] & 0x02:
                    self.pending[(m, g)] = []
                if p[4]:
                    self.pending.setdefault((m, g), []).append([p[4], p[5] & 0x01, p[6] << 8 | p[7]])
                if p[5] & 0x04:
                    self.store(m, g, 1, 0, self.pending.pop((m, g), []))
                    self.ack()
            else:
                self.store(m, g, t, p[4], [])
                self.ack()

    def store(self, m, g, t, key, events):
        self.table[(m, g)] = {"mode": m, "g": g, "type": t, "key": key, "events": events}
        self.save()

    # ---- the person at the keyboard ----
    def command(self, words):
        if not words:
            return ""
        c = words[0]
        if c == "press":
            g = int(words[1])
            e = self.table.get((self.mode, g))
            if e is None:
                return "G%d: nothing assigned" % g
            if e["type"] in (2, 5):
                self.send(KIND_REPORT, e["type"], self.mode, g)
            elif e["type"] == 1:
                self.busy_until = time.time() + sum(ms for _, _, ms in e["events"]) / 1000.0
            return "G%d: %s %d" % (g, NAMES[e["type"]], e["key"])
        if c == "record":
            g = int(words[1])
            events = [[int(x) for x in w.split(":")] for w in words[2:]]
            self.store(self.mode, g, 1, 0, events)
            for i, (vk, down, ms) in enumerate(events):
                self.send(KIND_REPORT, 1, self.mode, g, vk, down, i, ms)
            return "G%d: recorded %d events" % (g, len(events))
        if c == "delete":
            g = int(words[1])
            self.table.pop((self.mode, g), None)
            self.save()
            self.send(KIND_REPORT, 0, self.mode, g, 0xFF)
            return "G%d: deleted" % g
        if c == "mode" and not self.keypad:
            self.mode = int(words[1])
            return "mode %d" % self.mode
        if c == "unplug":
            self.unplug()
            return "unplugged"
        if c == "plug":
            if not self.listener:
                self.plug()
            return "plugged in"
        if c == "show":
            return json.dumps({"model": self.model, "table": [self.table[k] for k in sorted(self.table)],
                               "colour": self.colour, "brightness": self.brightness})
        return "commands: press N | record N VK:D:MS... | delete N | mode M | unplug | plug | show | quit"

    def run(self):
        self.plug()
        print("%s plugged in at %s" % (self.model, self.path), flush=True)
        typed = b""
        while True:
            waits = [0] + [s for s in (self.listener, self.conn) if s]
            if self.hello_at and self.conn and time.time() >= self.hello_at:
                self.hello_at = None
                self.send(KIND_HELLO)
                log("hello sent")
            timeout = max(0, self.hello_at - time.time()) if self.hello_at and self.conn else None
            for r in select.select(waits, [], [], timeout)[0]:
                if r is self.listener:
                    self.accept()
                elif r is self.conn:
                    self.receive()
                elif r == 0:
                    data = os.read(0, 4096)
                    typed += data
                    while b"\n" in typed or (not data and typed):
                        line, _, typed = typed.partition(b"\n")
                        words = line.decode().split()
                        if words[:1] == ["quit"]:
                            return
                        print(self.command(words), flush=True)
                    if not data:
                        return


def main():
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    keyboard = Keyboard()
    try:
        keyboard.run()
    finally:
        keyboard.unplug()


if __name__ == "__main__":
    main()
