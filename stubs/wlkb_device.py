#!/usr/bin/env python3
# Stand-in for the WLKB232 keyboard encoder on the serial line, which isn't on these machines.
# Opens a pseudo-terminal, links its slave as the path given (e.g. /dev/ttyUSB9), and once a
# command has stopped arriving (100 ms of silence) answers SUCCESS to an eBaud command
# (/BWLKB232, a baud digit, an optional parity digit) and ERROR to anything else.
import os, pty, re, select, signal, sys, tty

link = sys.argv[1]
master, slave = pty.openpty()
tty.setraw(slave)
if os.path.islink(link):
    os.unlink(link)
os.symlink(os.ttyname(slave), link)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
ebaud = re.compile(rb'/BWLKB232[0-9][0-2]?')
got = b''
try:
    while True:
        if select.select([master], [], [], 0.1)[0]:
            got += os.read(master, 256)
        elif got:
            answer = b'SUCCESS' if ebaud.fullmatch(got) else b'ERROR'
            os.write(master, answer + b'\r\n')
            print('device: got %r, answered %s' % (got, answer.decode()), flush=True)
            got = b''
finally:
    os.unlink(link)
