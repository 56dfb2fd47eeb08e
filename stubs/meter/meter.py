#!/usr/bin/env python3
"""Stand-in for the meters on MeterManager's serial line (Modbus RTU slaves).

Reads requests on stdin (socat connects it to the pty the program opens as COM1) and answers
function 04 (read input registers) for any address with values it computes from the address,
the register and the time: a slow wave inside 0..1000 raw. Requests with a bad CRC or another
function get no answer. With --32 each channel is two registers holding a signed 32-bit value
(high word first), as the program reads them when m_Enable32Bit is set.
"""
import math, os, sys, time

def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc

def value(addr, channel):
    return int(500 + 400 * math.sin(time.time() / 20 + addr + channel * 0.7))

def answer(addr, start, count, wide):
    words = []
    for r in range(start, start + count):
        if wide:
            v = value(addr, r // 2) & 0xFFFFFFFF
            words.append(v >> 16 if r % 2 == 0 else v & 0xFFFF)
        else:
            words.append(value(addr, r) & 0xFFFF)
    body = bytes([addr, 4, (count * 2) & 0xFF]) + b"".join(w.to_bytes(2, "big") for w in words)
    return body + crc16(body).to_bytes(2, "little")

def main():
    wide = "--32" in sys.argv
    buf = b""
    while True:
        data = os.read(0, 512)
        if not data:
            return
        buf += data
        while len(buf) >= 8:
            frame = buf[:8]
            if frame[1] == 4 and crc16(frame[:6]) == int.from_bytes(frame[6:8], "little"):
                start, count = int.from_bytes(frame[2:4], "big"), int.from_bytes(frame[4:6], "big")
                os.write(1, answer(frame[0], start, count, wide))
                sys.stderr.write("meter %d: %d registers from %d\n" % (frame[0], count, start))
                buf = buf[8:]
            else:
                buf = buf[1:]

if __name__ == "__main__":
    main()
