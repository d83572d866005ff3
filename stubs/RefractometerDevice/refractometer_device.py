#!/usr/bin/env python3
"""Stand-in for the refractometer instrument of the Refractometer program (60/38-byte frames on a serial line).

It sits on the device end of a socat pty pair, stores what is written (instrument parameters, sensor info,
calibration tables, correction points, standard values, 4-20 mA, self-calibration) and answers reads with it, and
computes measurements (RI, concentration, temperature, spectra) from a sample refractive index and temperature.
Run: refractometer_device.py DEVICE_PTY [--ri 1.33299] [--temp 20] [--state seed.json]
Stdin takes "ri <value>" and "temp <value>" lines to change the sample while running.
"""
import argparse, json, math, os, random, struct, sys, termios, threading, time, tty

SHORT = {(2, 0), (2, 1), (1, 2), (1, 3)}
CAL_SIZE, ERR_SIZE, STD_SIZE, C420_SIZE, NPIX_CAL = 3284, 164, 88, 44, 3648
SUCROSE = [(1.33299, 0), (1.34783, 10), (1.36384, 20), (1.38115, 30), (1.39986, 40), (1.42009, 50),
           (1.44193, 60), (1.46546, 70), (1.49071, 80)]


def log(*a):
    print(*a, file=sys.stderr, flush=True)


def text(s, n):
    return s.encode('utf-8')[:n].ljust(n, b'\0')


def interp(x, xs, ys):
    pts = sorted(zip(xs, ys))
    if len(pts) < 2:
        return None
    for i in range(1, len(pts)):
        if x <= pts[i][0] or i == len(pts) - 1:
            (x0, y0), (x1, y1) = pts[i - 1], pts[i]
            return y0 if x1 == x0 else y0 + (y1 - y0) * (x - x0) / (x1 - x0)


def cal_table(type_, name, temp, points):
    b = bytearray(CAL_SIZE)
    b[0], b[1], b[2:32], b[32], b[33], b[34] = 0x55, type_, text(name, 30), 1, 1, len(points)
    struct.pack_into('<f', b, 44, temp)
    for j, (ri, c) in enumerate(points):
        struct.pack_into('<f', b, 884 + 4 * j, ri)      # zheshelv[0].Values[j]
        struct.pack_into('<f', b, 1684 + 4 * j, temp)   # wendu[0].Values[j]
        struct.pack_into('<f', b, 2484 + 4 * j, c)      # nongdu[0].Values[j]
    return b


class Device:
    def __init__(self, a):
        self.ri, self.temp = a.ri, a.temp
        info = bytearray(168)
        info[0] = 0x55
        struct.pack_into('<H', info, 2, a.device_code)
        info[4:34], info[34:64], info[64:94] = text(a.internal_code, 30), text(a.model, 30), text(a.serial, 30)
        info[94:124], info[124:154] = text('V1.2.0', 30), text('H1.0', 30)
        info[154], info[155], info[156] = 1, 1, 1          # flags: 1 = not prototype / not neutral
        self.info, self.chip = info, bytes.fromhex(a.chip)
        self.sensor = dict(it=100, cn=10, tp=0, npix=3648, di=100)
        yq = bytearray(54)                                 # raw bytes 4..57 of the 11 00 frame
        struct.pack_into('<iBBBff', yq, 0, 2000, 0, 0x48, 1, 0.0, 100.0)
        self.yiqi = yq
        self.selfcal, self.err, self.std, self.c420 = bytearray(28), bytearray(ERR_SIZE), bytearray(STD_SIZE), bytearray(C420_SIZE)
        self.cal = {1: cal_table(1, 'Brix', 20.0, SUCROSE)}
        self.stage = {}
        self.light, self.zero, self.key420, self.streaming = True, 0.0, 0, False
        self.jifen = (0, 0)
        self.spec = {8: [0] * 3648, 9: [0] * 3648}
        self.aircal = ([0.0] * NPIX_CAL, [0.0] * NPIX_CAL)
        self.floats = {10: [], 11: [], 12: []}
        self.cursor = {}
        if a.state:
            self.load(a.state)
        self.lock = threading.Lock()
        self.fd = os.open(a.device, os.O_RDWR | os.O_NOCTTY)
        tty.setraw(self.fd)
        attr = termios.tcgetattr(self.fd)
        attr[3] &= ~termios.ECHO
        termios.tcsetattr(self.fd, termios.TCSANOW, attr)

    def load(self, path):
        with open(path) as f:
            s = json.load(f)
        for k in ('ri', 'temp', 'light'):
            if k in s:
                setattr(self, k, s[k])
        self.sensor.update(s.get('sensor', {}))
        for k in ('yiqi', 'selfcal', 'err', 'std', 'c420'):
            if k in s:
                setattr(self, k, bytearray.fromhex(s[k]))
        for t, h in s.get('cal', {}).items():
            self.cal[int(t)] = bytearray.fromhex(h)

    # ---------------------------------------------------------------- measurement model
    def temperature(self):
        return self.temp + random.uniform(-0.05, 0.05)

    def pixel(self, t):
        rit = self.ri - 0.0002 * (t - 20)
        return min(max(300 + (rit - 1.30) * 7500, 0), max(self.sensor['npix'] - 1, 0))

    def ri_out(self, px, with_zero=True):
        flag, num = self.err[0], self.err[1]
        v = None
        if flag == 0x55 and num >= 2:
            n = min(num, 20)
            v = interp(px, struct.unpack_from('<%df' % n, self.err, 4), struct.unpack_from('<%df' % n, self.err, 84))
        if v is None:
            v = 1.30 + (px - 300) / 7500
        return v + (self.zero if with_zero else 0)

    def concentration(self, ri, t):
        c = (ri - 1.33299) * 700
        tab = self.cal.get(self.yiqi[6])
        if tab:
            tn = max(1, min(tab[33], 10))
            temps = struct.unpack_from('<%df' % tn, tab, 44)
            k = min(range(tn), key=lambda i: abs(temps[i] - t))
            n = min(tab[34 + k], 20)
            v = interp(ri, struct.unpack_from('<%df' % n, tab, 884 + 80 * k), struct.unpack_from('<%df' % n, tab, 2484 + 80 * k))
            if v is not None:
                c = v
        if self.std[0] != 0:
            n = min(struct.unpack_from('<H', self.std, 2)[0], 10)
            st, me = struct.unpack_from('<10f', self.std, 4)[:n], struct.unpack_from('<10f', self.std, 44)[:n]
            if n == 1:
                c += st[0] - me[0]
            elif n >= 2:
                c = interp(c, me, st)
        if self.yiqi[17] == 1:                             # User_defined_flag_slots
            a, b, cc, d, e, f = struct.unpack_from('<6f', self.selfcal, 0)
            c = a * c ** 5 + b * c ** 4 + cc * c ** 3 + d * c ** 2 + e * c + f
        return c

    def status(self, t):
        if not 10 <= self.sensor['it'] <= 10000:
            return 1
        if not -5 <= t <= 80:
            return 2
        if not self.light or self.sensor['npix'] == 0:
            return 3
        return 0

    def spectrum(self, it, edge_at):
        n, amp = self.sensor['npix'], min(30000, 20 * it) * (1 if self.light else 0.02)
        dark = [int(150 + it / 10 + 3 * math.sin(i / 37.0)) for i in range(n)]
        sig = []
        for i in range(n):
            illum = math.exp(-((i - n / 2) / (0.45 * n)) ** 2)
            edge = 1.0 if edge_at is None else 1 / (1 + math.exp(max(-50, min(50, (i - edge_at) / 8.0))))
            sig.append(min(32767, int(dark[i] + illum * amp * edge)))
        return dark, sig

    def measure_main(self):
        t = self.temperature()
        px = self.pixel(t)
        ri = self.ri_out(px)
        return ri, t, self.concentration(ri, t)

    # ---------------------------------------------------------------- frames
    def frame(self, req, n=None):
        n = n or len(req)
        b = bytearray(n)
        b[0], b[1] = req[0], req[1]
        if n == 60:
            b[2] = 0x3C
        return b

    def send(self, b):
        b[-2] = 0xFF
        b[-1] = sum(b[:-1]) & 0xFF
        with self.lock:
            os.write(self.fd, bytes(b))

    def chunk(self, image, idx, size=52):
        return bytes(image[idx * size: idx * size + size]).ljust(size, b'\0')

    def staged_write(self, key, req, idx, size):
        st = self.stage.setdefault(key, bytearray(size))
        if idx in (0xFF,):
            del self.stage[key]
            return st
        data = req[6:58]
        st[idx * 52: idx * 52 + 52] = data[:max(0, size - idx * 52)]
        return None

    def handle(self, q):
        h = (q[0], q[1])
        r = self.frame(q)
        if h == (0xAA, 0x55):
            r[3:7] = q[3:7]
            sub = (q[4], q[5])
            if sub == (0x00, 0x01):
                r[8:58] = self.chunk(self.info, q[6], 50)
            elif sub == (0x0B, 0x00):
                s = self.sensor
                struct.pack_into('<IIhH', r, 6, s['it'], s['cn'], s['tp'], s['npix'])
                struct.pack_into('<I', r, 20, s['di'])
            elif sub == (0x0B, 0x01):
                it, cn, tp, npix = struct.unpack_from('<IIhH', q, 6)
                self.sensor.update(it=it, cn=cn, tp=tp, npix=npix)
            elif sub == (0x09, 0x01):
                t = self.temperature()
                r[3] = 1
                struct.pack_into('<ff', r, 8, t, self.pixel(t))
            elif q[4] in (0x04, 0x06):
                self.jifen = struct.unpack_from('<iH', q, 7)
                r[5] = 1
        elif h == (0xAA, 0x07):
            r[4:6] = q[4:6]
            img = self.staged_write(('cal', q[4]), q, q[5], CAL_SIZE)
            if img is not None:
                if img[0] == 0x55:
                    self.cal[q[4]] = img
                elif img[0] == 0xFF:
                    self.cal.pop(q[4], None)
        elif h == (0xAA, 0x08):
            r[4:6] = q[4:6]
            if q[5] != 0xFF:
                r[6:58] = self.chunk(self.cal.get(q[4], b''), q[5])
        elif h == (0xBB, 0xF1):
            r[4:16] = self.chip
        elif q[0] == 0x11:
            r[3:6] = q[3:6]
            c = q[1]
            if c == 0x00:
                self.yiqi = bytearray(q[4:58])
            elif c == 0x15:
                r[4:58] = self.yiqi
            elif c == 0x05:
                t = self.temperature()
                ok = self.status(t) == 0
                if ok:
                    self.zero = 1.33299 - self.ri_out(self.pixel(t), False)
                r[5] = 1 if ok else 0
            elif c == 0x07:
                struct.pack_into('<fff', r, 6, *self.measure_main())
            elif c == 0x14:
                tab = self.cal.get(q[4])
                if tab:
                    r[6:36], r[36], r[37] = tab[2:32], q[4], 0x55
            elif c in (0x16, 0x18):
                self.streaming = c == 0x16
                r[5] = 1
            elif c == 0x25:
                self.selfcal = bytearray(q[5:33])
            elif c == 0x26:
                r[5:33] = self.selfcal
            elif c in (0x27, 0x2B, 0x31):
                name, size = {0x27: ('err', ERR_SIZE), 0x2B: ('std', STD_SIZE), 0x31: ('c420', C420_SIZE)}[c]
                img = self.staged_write(name, q, q[5], size)
                if img is not None:
                    setattr(self, name, img)
            elif c in (0x28, 0x2D, 0x32):
                r[6:58] = self.chunk(getattr(self, {0x28: 'err', 0x2D: 'std', 0x32: 'c420'}[c]), q[5])
            elif c in (0x2C, 0x33):
                setattr(self, 'std' if c == 0x2C else 'c420', bytearray(STD_SIZE if c == 0x2C else C420_SIZE))
            elif c == 0x30:
                self.key420 = struct.unpack_from('<I', q, 5)[0]
            elif c == 0x2A:
                r[18] = self.status(self.temperature())
        elif h == (0x02, 0x00):
            r[2] = t = q[2]
            self.cursor.clear()
            if t in (0, 2, 0x55):
                it = 100 if t == 2 else self.sensor['it']
                dark, sig = self.spectrum(it, None if t == 0x55 else self.pixel(self.temperature()))
                self.spec[8], self.spec[9] = dark, sig
                if t == 0x55:
                    pad = lambda v: ([float(x) for x in v] + [0.0] * NPIX_CAL)[:NPIX_CAL]
                    self.aircal = (pad(dark), pad(sig))
            elif t == 0x56:
                self.floats = {10: self.aircal[0], 11: self.aircal[1][:2040], 12: self.aircal[1][2040:]}
        elif h == (0x02, 0x01):
            t, idx = q[2], q[3]
            r[2:4] = q[2:4]
            per = 16 if t in (8, 9) else 8
            data = self.spec.get(t) if t in (8, 9) else self.floats.get(t, [])
            total = (len(data) + per - 1) // per
            cur = self.cursor.get(t, 0)
            if idx == 0 and cur >= total:
                cur = 0
            n = (cur & ~0xFF) + idx
            if n < cur - 128:
                n += 256
            self.cursor[t] = n + 1
            part = (list(data[n * per:(n + 1) * per]) + [0] * per)[:per]
            r[4:36] = struct.pack('<16h', *part) if per == 16 else struct.pack('<8f', *part)
        elif h in ((0x01, 0x02), (0x01, 0x03)):
            self.light = q[1] == 0x02
        return r

    def stream(self):
        while True:
            time.sleep(max(struct.unpack_from('<i', self.yiqi, 0)[0], 200) / 1000.0)
            if self.streaming:
                r = bytearray(60)
                r[0], r[1], r[2] = 0x11, 0x07, 0x3C
                struct.pack_into('<fff', r, 6, *self.measure_main())
                self.send(r)

    def run(self):
        threading.Thread(target=self.stream, daemon=True).start()
        buf = bytearray()
        while True:
            try:
                data = os.read(self.fd, 4096)
            except OSError:
                data = b''
            if not data:
                log('line closed')
                return
            buf += data
            while len(buf) >= 2:
                h = (buf[0], buf[1])
                n = 38 if h in SHORT else 60 if (h in ((0xAA, 0x55), (0xAA, 0x07), (0xAA, 0x08), (0xBB, 0xF1)) or buf[0] == 0x11) else 0
                if n == 0:
                    del buf[0]
                    continue
                if len(buf) < n:
                    break
                q = bytes(buf[:n])
                del buf[:n]
                if sum(q[:-1]) & 0xFF != q[-1]:
                    log('checksum mismatch', q.hex())
                try:
                    self.send(self.handle(q))
                except Exception as e:
                    log('error handling', q.hex(), e)


def control(dev):
    for line in sys.stdin:
        p = line.split()
        if len(p) == 2 and p[0] in ('ri', 'temp'):
            setattr(dev, p[0], float(p[1]))
            log(p[0], '=', p[1])


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('device')
    ap.add_argument('--ri', type=float, default=1.33299)
    ap.add_argument('--temp', type=float, default=20.0)
    ap.add_argument('--state')
    ap.add_argument('--model', default='RM-200')
    ap.add_argument('--serial', default='RS20261213001')
    ap.add_argument('--internal-code', default='IC-0001')
    ap.add_argument('--chip', default='00A13F5C2E11428D90B7C401')
    ap.add_argument('--device-code', type=int, default=2)
    dev = Device(ap.parse_args())
    threading.Thread(target=control, args=(dev,), daemon=True).start()
    log('refractometer stand-in ready')
    dev.run()


if __name__ == '__main__':
    main()
