#!/usr/bin/env python3
"""Stand-in for the rLeaf board (an Arduino driving the hand's motors), for runs without one.

Usage: python3 stubs/device.py PATH

Makes a pseudo-terminal, links PATH to it, prints one line per frame it gets and answers as the
board does: VERSION with version 50, NEW_TARGETS with a POSITIONS frame holding the first 16
targets (its motors arrive at once), HALL_CALIB and HALL_RESET with the same command. Other
commands get no answer. A frame is command, body, checksum = (command + sum of body) % 255.
"""
import os, pty, signal, sys, termios, tty

NAMES = {0: 'ON_OFF', 1: 'NEW_TARGETS', 2: 'MANUAL_MOTOR_UP_DOWN', 3: 'POSITIONS', 4: 'AUTO_CONTROL',
         8: 'VERSION', 32: 'HALL_CALIB', 33: 'HALL_RESET'}
# Body length of each command the host sends.
BODY = {0: 1, 4: 1, 1: 32, 2: 32, 8: 0, 32: 0, 33: 0}
VERSION, POSITIONS, NEW_TARGETS = 8, 3, 1


def frame(command, body=b''):
    return bytes([command]) + bytes(body) + bytes([(command + sum(body)) % 255])


def answer(command, body):
    if command == VERSION:
        return frame(VERSION, [50])
    if command == NEW_TARGETS:
        return frame(POSITIONS, body[:16])
    if command in (32, 33):
        return frame(command)
    return b''


def main(path):
    master, slave = pty.openpty()
    # Raw bytes, and a read on the line returns after 0.1 s with none, so a reader can stop.
    tty.setraw(slave)
    attrs = termios.tcgetattr(slave)
    attrs[6][termios.VMIN], attrs[6][termios.VTIME] = 0, 1
    termios.tcsetattr(slave, termios.TCSANOW, attrs)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print('board on', path, flush=True)
    data = b''
    try:
        while True:
            data += os.read(master, 256)
            while data:
                command = data[0]
                if command not in BODY:
                    print('unknown byte', command, flush=True)
                    data = data[1:]
                    continue
                size = BODY[command] + 2
                if len(data) < size:
                    break
                body, checksum, data = data[1:size - 1], data[size - 1], data[size:]
                good = checksum == frame(command, body)[-1]
                print(NAMES[command], list(body), 'ok' if good else 'bad checksum', flush=True)
                if good:
                    os.write(master, answer(command, body))
    finally:
        os.remove(path)


if __name__ == '__main__':
    main(sys.argv[1])
