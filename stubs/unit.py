#!/usr/bin/env python3
"""Stand-in for the tracking unit, not the device itself: it plays the unit on its end of a socat
pty pair so that the configurator's serial code runs without hardware (started by unit.sh).
Every reply is computed from the requests: a configuration store (#cfg_*), the configuration
password, firmware and SSL uploads (|FU_*) checked with CRC-16/KERMIT, version, IMEI, plock,
odometer and USB-debug queries, and a SIM card (?sim_*) with PIN/PUK retries and PIN lock.
With --state FILE the unit's state is written there before each reply (key=value lines, see dump).
"""
import argparse, os, sys, threading, time

SIM_STATES = ['unknown', 'ready', 'pin', 'puk', 'locked', 'absent']  # sim_lks codes 0..5
READY, PIN, PUK, LOCKED = 1, 2, 3, 4
MAX_PAYLOAD = 509


def le16(value):
    return bytes([value & 0xFF, (value >> 8) & 0xFF])


def read16(data, pos):
    return data[pos] | data[pos + 1] << 8


def kermit(data):
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8408 if crc & 1 else crc >> 1
    return crc


def entries(payload):
    """Config payload: u16 count, then count x {u16 id, u8 len, value}; None if malformed."""
    if len(payload) < 2:
        return None
    out, pos = {}, 2
    for _ in range(read16(payload, 0)):
        if pos + 3 > len(payload) or pos + 3 + payload[pos + 2] > len(payload):
            return None
        out[read16(payload, pos)] = payload[pos + 3:pos + 3 + payload[pos + 2]]
        pos += 3 + payload[pos + 2]
    return out if pos == len(payload) else None


def packets(config):
    """The store packed greedily by id into payloads of at most 509 bytes; empty gives one, count 0."""
    out, body, count = [], b'', 0
    for key, value in sorted(config.items()):
        entry = le16(key) + bytes([len(value)]) + value
        if 2 + len(body) + len(entry) > MAX_PAYLOAD:
            out.append(le16(count) + body)
            body, count = b'', 0
        body, count = body + entry, count + 1
    return out + [le16(count) + body]


def load_records(path):
    """A .f?4c file: records u16 L (payload + 3), u8 No, payload."""
    data, config, pos = open(path, 'rb').read(), {}, 0
    while pos + 3 <= len(data):
        size = read16(data, pos)
        payload = entries(data[pos + 3:pos + size]) if size >= 5 else None
        if payload is None:
            sys.exit('unit: bad config file ' + path)
        config.update(payload)
        pos += size
    return config


# A binary request is framed by its length, since its payload may hold CR or LF.
FRAMED = [(b'#cfg_send@', lambda b: 12 + read16(b, 10)),
          (b'|FU_PCK*', lambda b: 10 + read16(b, 8)),
          (b'#cfg_get@', lambda b: 12)]


def take(buf):
    """Splits the first whole request off buf: (request or None, rest)."""
    for prefix, size in FRAMED:
        if buf.startswith(prefix):
            if len(buf) < len(prefix) + 2 or len(buf) < size(buf):
                return None, buf
            return buf[:size(buf)], buf[size(buf):]
    end = buf.find(b'\r\n')
    return (buf[:end + 2], buf[end + 2:]) if end >= 0 else (None, buf)


def label(req):
    """How a request is logged: a text line as it is, a binary one as its name and index."""
    if req.startswith(b'|FU_PCK*'):
        return '|FU_PCK* %d' % read16(req, 10)
    if req.startswith(b'#cfg_send@'):
        return '#cfg_send@ %d' % req[12]
    if req.startswith(b'#cfg_get@'):
        return '#cfg_get@ %d' % req[9]
    return req[:-2].decode('latin-1')


class Unit:
    def __init__(self, o):
        self.o = o
        self.config = load_records(o.config) if o.config else {}
        self.session = None      # None, 'password' (asked) or 'open'
        self.pending = None      # id -> value sent by #cfg_send@ since packet 1, until #cfg_write@
        self.sent = 0            # last packet index taken into pending
        self.upload = None       # data of the accepted |FU_PCK* packets since |FU_STRT*
        self.firmware = b''
        self.ssl = dict.fromkeys(['S1', 'S2', 'CC', 'PK'], b'')
        self.sim = SIM_STATES.index(o.sim_state)
        self.pin, self.puk = o.sim_pin, o.sim_puk
        self.pin_left, self.puk_left = o.sim_pin_retries, o.sim_puk_retries
        self.pin_lock = o.sim_lock or self.sim in (PIN, PUK)
        self.odometer = self.usb_debug = self.battery = ''
        self.off_until = 0
        self.commands = []

    def handle(self, req):
        if time.time() < self.off_until:
            return None  # rebooting after a firmware write
        self.commands = (self.commands + [label(req)])[-100:]
        if req.startswith(b'#cfg_'):
            return self.cfg(req)
        if req.startswith(b'|FU_'):
            return self.fu(req)
        line = req[:-2].decode('latin-1')
        if line.startswith('?sim_'):
            cmd, _, args = line[1:].partition(':')
            return ('?%s\r\n%s\r\n' % (cmd, self.sim_reply(cmd, args.split(',')))).encode()
        cmd, _, arg = line.partition(':')
        if cmd == '?version':
            return ('Bootloader: %02X %02X\r\nFirmware: %s\r\nHardware: %s\r\n' % (
                ord(self.o.type), self.o.bootloader, self.o.firmware, self.o.hardware)).encode()
        if cmd == '?imei':
            return b'IMEI:%s\r\n' % self.o.imei.encode()
        if cmd == '?plockinfo':
            return b'plockinfo: %s\r\n' % self.o.plock.encode()
        if cmd == '?USB_debug' and arg in ('0', '1'):
            self.usb_debug = arg
            return b'USB debug off\r\n' if arg == '0' else b'USB debug on\r\n'
        if cmd == 'BAT':
            self.battery = arg
            return b'BAT:%s\r\n' % arg.encode()
        if cmd == '?odometer':
            if not arg.isdigit() or int(arg) > 0xFFFFFFFF:
                return b'[ODOM]->Invalid odometer value\r\n'
            self.odometer = str(int(arg))
            return b'[ODOM]->New odometer=%sm\r\n' % self.odometer.encode()
        if cmd == 'ssl_chksm':
            return ('ssl_chksm=%s\r\n' % ','.join('%x' % kermit(d) if d else '0' for d in self.ssl.values())).encode()
        if cmd == 'ssl_remove':
            self.ssl = dict.fromkeys(self.ssl, b'')
            return b'ssl_remove=ok\r\n'
        if cmd == 'ssl_cancel':
            self.upload = None  # drops an unfinished upload; no reply
        return None  # unknown requests go unanswered

    def cfg(self, req):
        refused = b'@cfg_sts#00\r\n'
        if req.startswith(b'#cfg_start@'):
            self.session, self.pending = ('password' if self.o.password else 'open'), None
            return b'@cfg_sts#11\r\n' if self.o.password else b'@cfg_sts#10\r\n'
        if req.startswith(b'#cfg_psw@') and self.session:
            if req[9:-2].decode('latin-1') != self.o.password:
                return b'@cfg_sts#01\r\n'
            self.session = 'open'
            return b'@cfg_sts#10\r\n'
        if req.startswith(b'#cfg_end@'):
            self.session = self.pending = None
            return b'@cfg_sts#10\r\n'
        if self.session != 'open':
            return refused
        if req.startswith(b'#cfg_get@'):
            index, payloads = req[9], packets(self.config)
            if not 1 <= index <= len(payloads):
                return b'@cfg#\x00\x00' + bytes([index])
            return b'@cfg#' + le16(len(payloads[index - 1]) + 3) + bytes([index]) + payloads[index - 1]
        if req.startswith(b'#cfg_send@'):
            index, values = req[12], entries(req[13:-2])
            if index == 1:
                self.pending, self.sent = {}, 0
            if self.pending is None or index != self.sent + 1 or values is None or len(req) - 15 > MAX_PAYLOAD:
                self.pending = None  # a refused packet spoils the whole write
                return b'@cfg_sts#0' + bytes([index]) + b'\r\n'
            self.pending.update(values)
            self.sent = index
            return b'@cfg_sts#1' + bytes([index]) + b'\r\n'
        if req.startswith(b'#cfg_write@') and self.pending is not None:
            self.config.update(self.pending)
            self.pending = None
            return b'@cfg_sts#10\r\n'
        return refused

    def fu(self, req):
        if req.startswith(b'|FU_PCK*'):
            number, data, crc = read16(req, 10), req[12:-4], read16(req, len(req) - 4)
            if self.upload is None or number != len(self.upload) + 1 or len(data) > 512 or kermit(data) != crc:
                return b'*FU_ERR|' + le16(number) + b'\r\n'
            self.upload.append(data)
            return b'*FU_OK|' + le16(number) + b'\r\n'
        cmd = req[:-2].decode('latin-1').strip('|*')
        if cmd == 'FU_STRT':
            self.upload = []
        elif cmd == 'FU_END':
            self.upload = None
        elif cmd.startswith('FU_WRITE') and self.upload is not None:
            data, self.upload = b''.join(self.upload), None
            if cmd == 'FU_WRITE':
                self.firmware = data
                self.reboot()
            elif cmd[9:] in self.ssl:
                self.ssl[cmd[9:]] = data
            else:
                return b'*FU_ERR|\r\n'
        else:
            return b'*FU_ERR|\r\n'
        return b'*FU_OK|\r\n'

    def sim_reply(self, cmd, args):
        if cmd == 'sim_lks':
            return 'sim_lks:%d' % self.sim
        if self.sim not in (READY, PIN, PUK, LOCKED):
            return 'ERROR'
        if cmd == 'sim_id':
            return 'sim_id:' + self.o.iccid
        if cmd == 'sim_cr':
            return 'sim_cr:%d,%d' % (self.pin_left, self.puk_left)
        if cmd == 'sim_cls' and args[0] == '2':
            return 'sim_cls:%d' % self.pin_lock
        try:
            if self.sim == PIN and cmd == 'sim_ep':
                ok = self.check_pin(args[0])
                self.sim = READY if ok else self.sim
            elif self.sim == PUK and cmd == 'sim_eu':
                ok = args[0] == self.puk
                self.puk_left = self.o.sim_puk_retries if ok else self.puk_left - 1
                if ok:
                    self.sim, self.pin, self.pin_left, self.pin_lock = READY, args[1], self.o.sim_pin_retries, True
                elif self.puk_left == 0:
                    self.sim = LOCKED
            elif self.sim == READY and cmd == 'sim_cp' and self.pin_lock:
                ok = self.check_pin(args[0])
                self.pin = args[1] if ok else self.pin
            elif self.sim == READY and cmd == 'sim_cls' and args[0] in ('0', '1'):
                ok = self.check_pin(args[1])
                self.pin_lock = args[0] == '1' if ok else self.pin_lock
                return 'sim_cls:' + args[0] if ok else 'ERROR'
            else:
                return 'ERROR'
        except IndexError:
            return 'ERROR'
        return cmd if ok else 'ERROR'

    def check_pin(self, pin):
        """A wrong PIN costs a retry; the last one puts the card into PUK request."""
        ok = pin == self.pin
        self.pin_left = self.o.sim_pin_retries if ok else self.pin_left - 1
        if self.pin_left == 0:
            self.sim = PUK
        return ok

    def reboot(self):
        """After a firmware write the unit restarts: its port leaves the list, then comes back."""
        self.off_until = time.time() + 0.5 + self.o.reboot_seconds
        self.session = self.pending = None
        if self.pin_lock and self.sim == READY:
            self.sim = PIN
        if self.o.link:
            threading.Thread(target=self.relink, daemon=True).start()

    def relink(self):
        time.sleep(0.5)
        target = os.readlink(self.o.link)
        os.unlink(self.o.link)
        time.sleep(self.o.reboot_seconds)
        os.symlink(target, self.o.link)

    def dump(self):
        """key=value lines: settings and SIM state, config.<id>=<hex value> of the committed store,
        firmware=<hex> last written, upload=<packets accepted so far>, ssl.<slot>=<hex>, and one
        command=<request> line per request, oldest first (binary ones as name and index)."""
        state = [('type', self.o.type), ('imei', self.o.imei), ('session', self.session or ''),
                 ('sim.state', SIM_STATES[self.sim]), ('sim.pin', self.pin), ('sim.lock', int(self.pin_lock)),
                 ('sim.pin_left', self.pin_left), ('sim.puk_left', self.puk_left),
                 ('odometer', self.odometer), ('usb_debug', self.usb_debug), ('battery', self.battery),
                 ('firmware', self.firmware.hex()), ('upload', '' if self.upload is None else len(self.upload))]
        state += [('config.%d' % k, v.hex()) for k, v in sorted(self.config.items())]
        state += [('ssl.' + k, v.hex()) for k, v in self.ssl.items()]
        state += [('command', c) for c in self.commands]
        with open(self.o.state + '.tmp', 'w') as f:
            f.writelines('%s=%s\n' % kv for kv in state)
        os.replace(self.o.state + '.tmp', self.o.state)


def main():
    p = argparse.ArgumentParser(description=__doc__.split('\n')[0])
    p.add_argument('--pty', required=True, help="the unit's end of the pty pair")
    p.add_argument('--link', help='/dev/ttyACM<N> link of the host end, taken away while rebooting')
    p.add_argument('--state', help='file that gets the state before each reply')
    p.add_argument('--type', default='P', help='device type letter (?version Bootloader DT)')
    p.add_argument('--bootloader', type=int, default=44, help='bootloader version, decimal')
    p.add_argument('--firmware', default='00.03.43.00')
    p.add_argument('--hardware', default='HW 1.0')
    p.add_argument('--imei', default='350000000000001')
    p.add_argument('--password', default='', help='configuration password; empty = none')
    p.add_argument('--config', help='initial configuration store, a .f?4c record file')
    p.add_argument('--plock', default='0,0,0', help='plockinfo flags IP,port,APN')
    p.add_argument('--sim-state', default='ready', choices=SIM_STATES)
    p.add_argument('--sim-pin', default='1234')
    p.add_argument('--sim-puk', default='12345678')
    p.add_argument('--sim-pin-retries', type=int, default=3)
    p.add_argument('--sim-puk-retries', type=int, default=10)
    p.add_argument('--sim-lock', type=int, default=0, help='1 = PIN request enabled')
    p.add_argument('--iccid', default='8900000000000000001')
    p.add_argument('--reboot-seconds', type=float, default=4)
    o = p.parse_args()
    unit = Unit(o)
    fd = os.open(o.pty, os.O_RDWR | os.O_NOCTTY)
    if o.state:
        unit.dump()
    print('ready', flush=True)
    buf = b''
    while True:
        try:
            data = os.read(fd, 4096)
        except OSError:
            data = b''
        if not data:
            break  # socat has gone
        buf += data
        while True:
            req, buf = take(buf)
            if req is None:
                break
            reply = unit.handle(req)
            if o.state:
                unit.dump()
            if reply:
                os.write(fd, reply)


if __name__ == '__main__':
    main()
