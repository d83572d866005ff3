#!/usr/bin/env python3
"""Stand-in for the refractometer that DataTransfer talks to over a serial port (its firmware is not to be had).

Speaks the frame protocol of 002_Refractometer/src/DataTransfer/Protocol/Protocol.cs on stdin/stdout (socat joins
those to a pty): AA 55 98 EA | len(LE, total-8) | payload | CRC-16/MODBUS over len+payload (LE) | EA 98 55 AA.
It keeps a small state in a JSON file (parameters, the scale struct of each of the 10 slots, glyphs) that what
参数设置/刻线数据修改(温补80度)/汉字刻线名称设置 write changes and 参数查询/刻线读取 answer from; 测量 answers the
sample's refractive index and temperature given on the command line, with the alarms a device raises outside its
ranges; 校准 answers "000".
usage: device.py <ri> <temp_C> [--state FILE] [--serial S] [--mode 0|1]
"""
import json, os, struct, sys

HDR, FTR = b'\xAA\x55\x98\xEA', b'\xEA\x98\x55\xAA'
SCALE_LEN = {0: 441, 1: 676}              # Protocol.ScaleInfo / ScaleInfo_80
DEVINFO = '<16s5B4h2B' + '16s' * 10       # Protocol.DeviceInfo (191 bytes)
PARAMSET = '<2B2h3B'                      # Protocol.ParamSet (9 bytes)
MESURE = '<ih5B'                          # Protocol.MesureInfo (11 bytes)


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(payload):
    body = struct.pack('<H', len(payload) + 4) + payload
    return HDR + body + struct.pack('<H', crc16(body)) + FTR


def brix_scale(mode):
    """A sucrose (Brix) scale: 64 scale values at even RI steps from 1.3330 to 1.5318 (sucrose table)."""
    ri = [1.3330, 1.3478, 1.3639, 1.3811, 1.3997, 1.4200, 1.4418, 1.4651, 1.4901, 1.5165, 1.5318]
    bx = [0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 95]
    lo, hi = 300, 20180
    table = []
    for i in range(64):
        r = 1.33 + (lo + (hi - lo) * i / 63) / 100000
        k = min(max(j for j in range(len(ri) - 1) if ri[j] <= r or j == 0), len(ri) - 2)
        table.append(round(10 * (bx[k] + (bx[k + 1] - bx[k]) * (r - ri[k]) / (ri[k + 1] - ri[k]))))
    name, zh = b'Brix'.ljust(16, b'\0'), '糖度'.encode('gbk').ljust(16, b'\0')
    head = struct.pack('<B16s16s3Bii2h64hB', 1, name, zh, 1, 1, 1, hi, lo, 950, 0, *table, 0)
    if mode == 0:
        return head + struct.pack('<3i126h', *([0] * 129))
    return head + struct.pack('<B3i243h', 0, *([0] * 246))


class Device:
    def __init__(self, ri, temp, path, serial, mode):
        self.ri, self.temp, self.path = ri, temp, path
        self.s = None
        if path and os.path.exists(path):
            with open(path) as f:
                self.s = json.load(f)
        if not self.s:
            self.s = dict(serial=serial, mode=mode, auto=1, pos=0, lo=0, hi=20500, ma4=0, ma20=950, lang=0,
                          addr=1, baud=10, slots=[brix_scale(mode).hex()] + [None] * 9, glyphs=[None] * 10)
            self.save()

    def save(self):
        if self.path:
            with open(self.path, 'w') as f:
                json.dump(self.s, f)

    def devinfo(self):
        s = self.s
        names = [bytes.fromhex(x)[1:17] if x else b'' for x in s['slots']]
        return struct.pack(DEVINFO, s['serial'].encode(), s['auto'], sum(1 for x in s['slots'] if x), s['pos'], 0,
                           s['mode'], s['lo'], s['hi'], s['ma4'], s['ma20'], s['lang'], s['addr'], *names)

    def measure(self):
        s = self.s
        ri_code = (self.ri - 1.33) * 100000
        light = 1 if ri_code > s['hi'] else 2 if ri_code < s['lo'] else 0
        tmax = 40 if s['mode'] == 0 else 80
        talarm = 1 if self.temp > tmax else 2 if self.temp < 0 else 0
        return struct.pack(MESURE, round(self.ri * 10000), round(self.temp * 10), 4, 0, light, talarm, 0)

    def answer(self, p):
        s = self.s
        if len(p) < 2 or p[0:1] != b'C':
            return b'Rs'
        c, d = p[1:2], p[2:]
        if c == b'R' and len(p) in (3, 4):
            r = p[2:3]
            if r == b'P' and len(p) == 3:
                return b'RRP' + self.devinfo()
            if r in (b'S', b'E') and len(p) == 4:
                slot = p[3]
                if slot > 9 or s['mode'] != (0 if r == b'S' else 1):
                    return b'Rp'
                x = s['slots'][slot]
                return b'RR' + r + (bytes.fromhex(x) if x else bytes(SCALE_LEN[s['mode']]))
            return b'Rs'
        if c == b'S' and len(d) == struct.calcsize(PARAMSET):
            auto, pos, ma4, ma20, lang, addr, baud = struct.unpack(PARAMSET, d)
            if pos > 9 or lang > 2 or baud > 10:
                return b'Rp'
            s.update(auto=auto, pos=pos, ma4=ma4, ma20=ma20, lang=lang, addr=addr, baud=baud)
        elif c in (b'D', b'E') and len(d) == 2 + SCALE_LEN[0 if c == b'D' else 1]:
            if s['mode'] != (0 if c == b'D' else 1) or d[0] > 9 or d[1] > 1:
                return b'Rp'
            s['slots'][d[0]] = d[2:].hex() if d[1] == 0 else None
            if d[1] == 1:
                s['glyphs'][d[0]] = None
        elif c == b'N' and len(d) == 257:
            if d[0] > 9:
                return b'Rp'
            s['glyphs'][d[0]] = d[1:].hex()
        elif c == b'M' and not d:
            return b'RM' + self.measure()
        elif c == b'C' and not d:
            return b'RC000'
        else:
            return b'Rs'
        self.save()
        return b'R' + c


def main():
    a = sys.argv[1:]
    opt = lambda k, v: a[a.index(k) + 1] if k in a else v
    dev = Device(float(a[0]), float(a[1]), opt('--state', None), opt('--serial', 'DT2026-0001'), int(opt('--mode', '0')))
    buf = b''
    while True:
        data = os.read(0, 4096)
        if not data:
            return
        buf += data
        while True:
            i = buf.find(HDR)
            if i < 0:
                buf = buf[-3:]
                break
            buf = buf[i:]
            if len(buf) < 6:
                break
            total = struct.unpack_from('<H', buf, 4)[0] + 8
            if len(buf) < total:
                break
            f, buf = buf[:total], buf[total:]
            ok = total >= 14 and f[-4:] == FTR and struct.unpack_from('<H', f, total - 6)[0] == crc16(f[4:total - 6])
            os.write(1, frame(dev.answer(f[6:total - 6]) if ok else b'Rs'))


if __name__ == '__main__':
    main()
