#!/usr/bin/env python3
"""plcstub.py: a stand-in PLC for PltSim's four PLC links (not part of PltSim; a PLC is a device
this machine lacks). It keeps each device area in memory: reads answer from it, writes store into it.

  --mc PORT        Mitsubishi MC protocol 3E binary frames over TCP (0401 read, 1402 random write)
  --fins PORT      Omron FINS over TCP (node address handshake, 0101 read, 0102 write)
  --fx PATH        Mitsubishi FX computer link ASCII frames (BR/WR/WT/BT, CR LF) on a pty linked as PATH
  --hostlink PATH  Omron Host Link FINS frames (@...FCS*CR) on a pty linked as PATH
  --ctl PORT       control channel, one command a line: SET <area> <addr> <hex>, GET <area> <addr>,
                   BAD 1|0 (answer every frame with an error end code / NAK / wrong FCS),
                   BAD 2 (TCP: close the connection unanswered on a command frame), QUIT
  --time SEC       exit by itself after SEC seconds (default 600)
Areas: X Y M B (bit points; a word is 16 points from addr), D W, CIO DM WR (words). Binds 127.0.0.1 only.
Serial: point PltSim at COM1 by running it in PATH's folder (e.g. --fx ./COM1) with
LD_PRELOAD=bin/ptyioctl.so (built from stubs/ptyioctl.c) so Mono can open the pty.
"""
import argparse, os, socketserver, threading, time, tty

BITS = ('X', 'Y', 'M', 'B')
mem = {a: [0] * 65536 for a in BITS + ('D', 'W', 'CIO', 'DM', 'WR')}
MC_CODE = {0x9C: 'X', 0x9D: 'Y', 0x90: 'M', 0xA0: 'B', 0xA8: 'D', 0xB4: 'W'}
FINS_AREA = {0xB0: 'CIO', 0x82: 'DM', 0xB1: 'WR'}
FINS_BIT = {0x30: 'CIO', 0x31: 'WR'}
bad = 0
verbose = False
lock = threading.Lock()


def get(area, addr):
	if area in BITS:
		return sum(mem[area][(addr + i) & 0xFFFF] << i for i in range(16))
	return mem[area][addr & 0xFFFF]


def put(area, addr, val):
	if area in BITS:
		for i in range(16):
			mem[area][(addr + i) & 0xFFFF] = (val >> i) & 1
	else:
		mem[area][addr & 0xFFFF] = val & 0xFFFF


def log(tag, data):
	if verbose:
		print(tag, data.hex(' '), flush=True)


def recv_n(sock, n):
	buf = b''
	while len(buf) < n:
		part = sock.recv(n - len(buf))
		if not part:
			return None
		buf += part
	return buf


def mc_frame(q):
	"""MC protocol 3E binary: 50 00 net pc io(2) st len(2 LE) | timer(2) cmd(2) sub(2) ..."""
	if bad == 2:
		return None
	body, end, data = q[9:], 0, b''
	cmd, sub = int.from_bytes(body[2:4], 'little'), int.from_bytes(body[4:6], 'little')
	if cmd == 0x0401 and len(body) >= 12 and body[9] in MC_CODE:
		area, adr, n = MC_CODE[body[9]], int.from_bytes(body[6:9], 'little'), int.from_bytes(body[10:12], 'little')
		if sub == 1 and area in BITS:               # bit units: 2 points a byte, high nibble first
			pts = [mem[area][(adr + i) & 0xFFFF] for i in range(n)] + [0]
			data = bytes(pts[i] << 4 | pts[i + 1] for i in range(0, n, 2))
		elif sub == 0:                              # word units, low byte first
			data = b''.join(get(area, adr + i * (16 if area in BITS else 1)).to_bytes(2, 'little') for i in range(n))
		else:
			end = 0xC059
	elif cmd == 0x1402 and sub == 0 and not bad:    # random write in words: addr(3) code(1) value(2)
		ents = [body[i:i + 6] for i in range(8, len(body) - 5, 6)]
		if all(e[3] in MC_CODE for e in ents):
			for e in ents:
				put(MC_CODE[e[3]], int.from_bytes(e[0:3], 'little'), int.from_bytes(e[4:6], 'little'))
		else:
			end = 0xC059
	else:
		end = 0xC059
	if bad:
		end = 0xC051                                # BAD: an error end code (a read's data still goes along)
	return b'\xd0\x00' + q[2:7] + (2 + len(data)).to_bytes(2, 'little') + end.to_bytes(2, 'little') + data


def fins(mrcsrc, p):
	"""FINS command body: 0101 read / 0102 write, parameters area addr(2) bit count(2) data."""
	if len(p) < 6:
		return 0x1001, b''
	adr, bit, n = int.from_bytes(p[1:3], 'big'), p[3], int.from_bytes(p[4:6], 'big')
	if mrcsrc == b'\x01\x01' and p[0] in FINS_AREA:
		return 0, b''.join(get(FINS_AREA[p[0]], adr + i).to_bytes(2, 'big') for i in range(n))
	if mrcsrc == b'\x01\x02' and p[0] in FINS_AREA:
		for i in range(n):
			put(FINS_AREA[p[0]], adr + i, int.from_bytes(p[6 + 2 * i:8 + 2 * i], 'big'))
		return 0, b''
	if mrcsrc == b'\x01\x02' and p[0] in FINS_BIT:      # bit areas: one data byte a bit
		area = FINS_BIT[p[0]]
		for i in range(n):
			w, b = (adr + (bit + i) // 16) & 0xFFFF, (bit + i) % 16
			mem[area][w] = mem[area][w] & ~(1 << b) | (p[6 + i] & 1) << b
		return 0, b''
	return 0x1101, b''


def fins_frame(q):
	"""FINS/TCP: "FINS" len(4) cmd(4) err(4), then the node address (cmd 0) or a FINS frame (cmd 2)."""
	if int.from_bytes(q[8:12], 'big') == 0:
		client = int.from_bytes(q[16:20], 'big') or 2
		return b'FINS' + (16).to_bytes(4, 'big') + (1).to_bytes(4, 'big') + bytes(4) + client.to_bytes(4, 'big') + (1).to_bytes(4, 'big')
	if bad == 2:
		return None
	f = q[16:]
	end, data = (0, b'') if bad and f[10:12] == b'\x01\x02' else fins(f[10:12], f[12:])
	if bad:
		end = 0x1103                                # BAD: an error end code (a read's data still goes along)
	out = bytes([0xC0, 0, 2, f[6], f[7], f[8], f[3], f[4], f[5], f[9]]) + f[10:12] + end.to_bytes(2, 'big') + data
	return b'FINS' + (8 + len(out)).to_bytes(4, 'big') + (2).to_bytes(4, 'big') + bytes(4) + out


class Tcp(socketserver.BaseRequestHandler):
	"""One client connection: many frames, or none (the client's bare connect/close probe)."""
	def handle(self):
		magic, hlen, lpos, order, frame = self.server.proto
		while True:
			head = recv_n(self.request, hlen)
			if head is None or not head.startswith(magic):
				return
			body = recv_n(self.request, int.from_bytes(head[lpos:], order))
			if body is None:
				return
			log('tcp <', head + body)
			with lock:
				reply = frame(head + body)
			if reply is None:
				return                                  # BAD 2: the connection closes unanswered
			log('tcp >', reply)
			self.request.sendall(reply)


def fcs(s):
	x = 0
	for c in s:
		x ^= ord(c)
	return '%02X' % x


def fx_frame(s):
	"""FX computer link (CR LF ends a frame): ENQ st(2) pc(2) cmd(2) wait(1) ..."""
	if s[0] == '\x06':
		return None                     # the client's ACK after a read: no answer
	nak = '\x15' + s[1:5] + '06\r\n'
	cmd = s[5:7]
	if bad:
		return nak
	try:
		if cmd in ('BR', 'WR'):
			area, adr, n = s[8], int(s[9:13]), int(s[13:15], 16)
			if area not in 'XYMD':
				return nak
			if cmd == 'BR':
				data = ''.join(str(mem[area][(adr + i) & 0xFFFF]) for i in range(n)) if area in BITS else None
			else:
				data = ''.join('%04X' % get(area, adr + i * (16 if area in BITS else 1)) for i in range(n))
			return nak if data is None else '\x02' + s[1:5] + data + '\x03\r\n'
		if cmd in ('WT', 'BT'):
			n, area, adr = int(s[8:10], 16), s[10], int(s[11:15])
			if area not in 'XYMD':
				return nak
			for i in range(n):
				if cmd == 'WT':
					put(area, adr + i * (16 if area in BITS else 1), int(s[15 + 4 * i:19 + 4 * i], 16))
				else:
					mem[area][(adr + i) & 0xFFFF] = int(s[15 + i] != '0')
			return '\x06' + s[1:5] + '\r\n'
	except (ValueError, IndexError):
		pass
	return nak


def hostlink_frame(s):
	"""Host Link FINS: @ unit(2) FA wait(1) ICF DA2 SA2 SID MRC SRC area addr(4) bit(2) count(4) data FCS * CR"""
	if s[0] != '@' or s[3:5] != 'FA' or fcs(s[:-4]) != s[-4:-2]:
		return None
	write = s[14:18] == '0102'
	end, data = (0x1103, b'') if bad and write else fins(bytes.fromhex(s[14:18]), bytes.fromhex(s[18:-4]))
	r = '@' + s[1:3] + 'FA00' + '40' + s[10:12] + s[8:10] + s[12:14] + s[14:18] + '%04X' % end + data.hex().upper()
	return r + ('%02X' % (int(fcs(r), 16) ^ (0xFF if bad else 0))) + '*\r'   # BAD: a wrong FCS on reads


def open_pty(path):
	"""Opens a raw pty and links its terminal side as path (e.g. ./COM1 in PltSim's folder)."""
	master, slave = os.openpty()
	tty.setraw(master)
	tty.setraw(slave)
	if os.path.lexists(path):
		os.remove(path)
	os.symlink(os.ttyname(slave), path)
	return master, slave


def serial(master, frame, tail):
	buf = ''
	while True:
		buf += os.read(master, 4096).decode('ascii', 'replace')
		while tail in buf:
			s, buf = buf.split(tail, 1)
			log('sio <', (s + tail).encode())
			with lock:
				try:
					r = frame(s + tail)
				except (ValueError, IndexError):
					r = None                     # a garbled frame: no answer, as on a noisy line
			if r:
				log('sio >', r.encode())
				os.write(master, r.encode())     # one piece: the client stops reading at a 20 ms gap


class Ctl(socketserver.StreamRequestHandler):
	"""Control channel for tests: SET area addr hex / GET area addr / BAD 2|1|0 / QUIT."""
	def handle(self):
		global bad
		for line in self.rfile:
			w = line.decode().split() + ['', '', '']
			out = 'ERR'
			with lock:
				try:
					if w[0] == 'SET' and w[1] in mem:
						put(w[1], int(w[2]), int(w[3], 16))
						out = 'OK'
					elif w[0] == 'GET' and w[1] in mem:
						out = '%04X' % get(w[1], int(w[2]))
					elif w[0] == 'BAD':
						bad, out = int(w[1]), 'OK'
					elif w[0] == 'QUIT':
						self.wfile.write(b'OK\n')
						os._exit(0)
				except ValueError:
					pass
			self.wfile.write((out + '\n').encode())


def serve(port, handler, proto=None):
	socketserver.ThreadingTCPServer.allow_reuse_address = True
	socketserver.ThreadingTCPServer.daemon_threads = True
	srv = socketserver.ThreadingTCPServer(('127.0.0.1', port), handler)
	srv.proto = proto
	threading.Thread(target=srv.serve_forever, daemon=True).start()


def main():
	global verbose
	ap = argparse.ArgumentParser(description='stand-in PLC for PltSim')
	ap.add_argument('--mc', type=int)
	ap.add_argument('--fins', type=int)
	ap.add_argument('--fx')
	ap.add_argument('--hostlink')
	ap.add_argument('--ctl', type=int)
	ap.add_argument('--time', type=float, default=600)
	ap.add_argument('-v', action='store_true', help='print every frame')
	a = ap.parse_args()
	verbose = a.v
	if a.mc:
		serve(a.mc, Tcp, (b'\x50\x00', 9, 7, 'little', mc_frame))
	if a.fins:
		serve(a.fins, Tcp, (b'FINS', 8, 4, 'big', fins_frame))
	if a.ctl:
		serve(a.ctl, Ctl)
	for path, frame, tail in ((a.fx, fx_frame, '\r\n'), (a.hostlink, hostlink_frame, '*\r')):
		if path:
			threading.Thread(target=serial, args=(open_pty(path)[0], frame, tail), daemon=True).start()
	print('plcstub ready', flush=True)
	time.sleep(a.time)


if __name__ == '__main__':
	main()
