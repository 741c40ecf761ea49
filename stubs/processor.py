#!/usr/bin/env python3
"""Stand-in for the audio processor (a USB HID device), not the device itself.

It opens a pseudo-terminal in raw mode, links its slave side at the path given on the command
line (the path that AppClient's and FirmwareUpdate's App.config point at) and answers every frame
the way the processor does, computed from the frame alone.

    python3 stubs/processor.py LINK_PATH [--dump FILE]

Frame, both directions:  A5 | product id | command | payload length (2, little-endian) |
payload | checksum (sum of all preceding bytes, low byte).  It travels as whole HID reports of
64 bytes, the last one padded with zeros; the programs write each report behind its report number 0
(the device numbers none) and read bare reports.  A reply repeats the request's
product id and command; its payload starts with a result byte: 0 ok, 1 bad checksum,
2 firmware block out of order, 3 nothing held for that request.

Tuning (AppClient).  A parameter is addressed by module, channel and band bytes, followed by
its value bytes (little-endian):
  0x06 / 0x13  write: module channel band value...      -> [result]
  0x05         read:  preset module channel band       -> [result preset module channel band value...]
               preset 0 reads the current values, n reads preset slot n
  0x0a         save preset: slot (uint32) name (40 bytes) -> [result]; the slot takes the current values
  0x0b         load preset: slot (uint32)               -> [result]; the current values take the slot's
  16           EQ reset: channel                        -> [result]; that channel's EQ gains become 0
  17           EQ bypass: channel bypass                -> [result]; that channel's EQ bands take bypass
PEQ values are Type, Bypass, Fc(uint32), Gain(float), Q(float), module 5.

Firmware (FirmwareUpdate).
  0x30 ask:   AskEnd PresetErase Size(uint16). AskEnd 0xAA starts over at block 1 (PresetErase 1
              drops the blocks held); AskEnd 0x55 ends: the image is the blocks cut to Size bytes,
              written to --dump FILE when given.
  0x31 block: number(uint16) count(uint16) 512 data bytes; a number other than the next one
              gives result 2.
"""
import os
import struct
import sys
import tty

HEADER = 0xA5
REPORT = 64
PEQ_MODULE = 5


def checksum(data):
    return sum(data) & 0xFF


def frame(proid, cmd, payload):
    head = bytes([HEADER, proid, cmd]) + struct.pack('<H', len(payload)) + bytes(payload)
    return head + bytes([checksum(head)])


def reports(data):
    return data + bytes(-len(data) % REPORT)


def read_report(fd):
    return read_exact(fd, REPORT + 1)[1:]


class Processor:
    def __init__(self, dump=None):
        self.params = {}
        self.slots = {}
        self.names = {}
        self.blocks = []
        self.next_block = 1
        self.dump = dump

    def answer(self, raw):
        proid, cmd = raw[1], raw[2]
        payload = raw[5:-1]
        if checksum(raw[:-1]) != raw[-1]:
            return frame(proid, cmd, [1])
        handler = {0x05: self.read, 0x06: self.write, 0x13: self.write, 0x0a: self.save,
                   0x0b: self.load, 16: self.eq_reset, 17: self.eq_bypass,
                   0x30: self.ask, 0x31: self.block}.get(cmd)
        return frame(proid, cmd, handler(payload) if handler else [3])

    def write(self, p):
        self.params[bytes(p[:3])] = bytes(p[3:])
        return [0]

    def read(self, p):
        held = self.slots.get(p[0], {}) if p[0] else self.params
        key = bytes(p[1:4])
        if key not in held:
            return [3] + list(p[:4])
        return [0] + list(p[:4]) + list(held[key])

    def save(self, p):
        slot = struct.unpack_from('<I', p)[0]
        self.slots[slot] = dict(self.params)
        self.names[slot] = bytes(p[4:]).decode('utf-16-le', 'replace').rstrip()
        return [0]

    def load(self, p):
        slot = struct.unpack_from('<I', p)[0]
        if slot not in self.slots:
            return [3]
        self.params = dict(self.slots[slot])
        return [0]

    def eq_bands(self, chn):
        return [k for k in self.params if k[0] == PEQ_MODULE and k[1] == chn]

    def eq_reset(self, p):
        for k in self.eq_bands(p[0]):
            v = bytearray(self.params[k])
            v[6:10] = struct.pack('<f', 0.0)
            self.params[k] = bytes(v)
        return [0]

    def eq_bypass(self, p):
        for k in self.eq_bands(p[0]):
            v = bytearray(self.params[k])
            v[1] = p[1]
            self.params[k] = bytes(v)
        return [0]

    def ask(self, p):
        ask_end, erase, size = p[0], p[1], struct.unpack_from('<H', p, 2)[0]
        if ask_end == 0xAA:
            if erase == 1:
                self.blocks = []
            self.next_block = 1
            return [0]
        image = b''.join(self.blocks)
        if len(image) < size:
            return [2]
        if self.dump:
            with open(self.dump, 'wb') as f:
                f.write(image[:size])
        return [0]

    def block(self, p):
        number = struct.unpack_from('<H', p)[0]
        if number != self.next_block:
            return [2]
        self.blocks.append(bytes(p[4:]))
        self.next_block += 1
        return [0]


def read_exact(fd, n):
    data = b''
    while len(data) < n:
        data += os.read(fd, n - len(data))
    return data


def main():
    args = sys.argv[1:]
    dump = None
    if '--dump' in args:
        i = args.index('--dump')
        dump = args[i + 1]
        del args[i:i + 2]
    link = args[0]
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    device = Processor(dump)
    print('processor stand-in at', link, flush=True)
    try:
        while True:
            first = read_report(master)
            if first[0] != HEADER:
                continue
            size = 5 + struct.unpack_from('<H', first, 3)[0] + 1
            raw = (first + b''.join(read_report(master) for _ in range((size - 1) // REPORT)))[:size]
            os.write(master, reports(device.answer(raw)))
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
