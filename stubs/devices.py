#!/usr/bin/env python3
"""Stand-ins for the serial devices that GeigerRecorder reads: they are not the devices.

Each makes a pseudo-terminal pair with socat, prints the end to type into the program's port setting,
and plays its device on the other end until it is stopped (Ctrl+C):

  python3 stubs/devices.py gps FILE.nmea      a GPS receiver: the file's sentences, a group a second
                                              (a group runs from one $GPGGA to the next)
  python3 stubs/devices.py doserae2 0.35      a DoseRAE2: a frame for 0.35 uSv/h once a second
  python3 stubs/devices.py trz1102 000C00     a TRZ1102: answers each R1 poll with these 6 hex digits
"""
import os
import subprocess
import sys
import tempfile
import time


def pair(name):
    folder = tempfile.mkdtemp(prefix='geigerrecorder-' + name + '-')
    port, device = os.path.join(folder, 'port'), os.path.join(folder, 'device')
    subprocess.Popen(['socat', 'pty,link=%s,raw,echo=0' % port, 'pty,link=%s,raw,echo=0' % device])
    while not (os.path.exists(port) and os.path.exists(device)):
        time.sleep(0.05)
    print('port: ' + port, flush=True)
    return os.open(device, os.O_RDWR | os.O_NOCTTY)


def gps(path):
    groups = []
    for line in open(path, encoding='ascii').read().split():
        if line.startswith('$GPGGA') or not groups:
            groups.append('')
        groups[-1] += line + '\r\n'
    device = pair('gps')
    while True:
        for group in groups:
            os.write(device, group.encode('ascii'))
            time.sleep(1)


def doserae2(value):
    # The program takes the byte before the last but three as 4 and the last as 125 ('}'), and reads
    # value x 100 from the bytes just before the 4, most significant first.
    hundredths = round(float(value) * 100)
    frame = bytes([123]) + hundredths.to_bytes(4, 'big') + bytes([4, 0, 0, 125])
    device = pair('doserae2')
    while True:
        os.write(device, frame)
        time.sleep(1)


def trz1102(reply):
    if len(reply) != 6 or int(reply, 16) < 0:
        sys.exit('the reply is 6 hex digits')
    device = pair('trz1102')
    received = b''
    while True:
        received += os.read(device, 256)
        while b'R1' in received:
            received = received[received.index(b'R1') + 2:]
            os.write(device, reply.encode('ascii') + b'\r\n')


if __name__ == '__main__':
    if len(sys.argv) != 3 or sys.argv[1] not in ('gps', 'doserae2', 'trz1102'):
        sys.exit(__doc__)
    try:
        globals()[sys.argv[1]](sys.argv[2])
    except KeyboardInterrupt:
        pass
