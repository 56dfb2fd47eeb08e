#!/usr/bin/env python3
"""Stand-in for the upload server at www.data-upload.example:8080 (the real one can't be had).

Listens on UDP port 8080 for the frames MainFrameWnd.SendToServer sends: the ID text, then the
meter address, 0x04, 0, 2 bytes per channel (high first) and the Modbus CRC-16 (init 0xFFFF,
poly 0xA001) of address..last channel byte in wire order. Prints the ID, address and raw channel
values of each frame whose CRC checks, and says so for a frame whose CRC does not.
Run: python3 stubs/upload/upload_server.py [port]; point the name here with the hosts line
127.0.0.1 www.data-upload.example
"""
import socket, sys, time

def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc

def decode(frame):
    # The ID has no length, so try each split where the header fits; the CRC decides.
    for k in range(len(frame) - 4):
        body = frame[k:]
        if body[1] == 4 and body[2] == 0 and len(body) % 2 == 1 and crc16(body) == 0:
            values = [int.from_bytes(body[i:i + 2], "big", signed=True) for i in range(3, len(body) - 2, 2)]
            return frame[:k].decode("utf-8", "replace"), body[0], values
    return None

def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind(("0.0.0.0", port))
    print("upload stand-in listening on UDP port %d" % port, flush=True)
    while True:
        frame, peer = sock.recvfrom(65535)
        got = decode(frame)
        stamp = time.strftime("%H:%M:%S")
        if got:
            print("%s ID=%s addr=%d values=%s" % (stamp, got[0], got[1], got[2]), flush=True)
        else:
            print("%s bad CRC or frame (%d bytes): %s" % (stamp, len(frame), frame.hex()), flush=True)

if __name__ == "__main__":
    main()
