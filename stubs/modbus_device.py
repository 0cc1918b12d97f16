#!/usr/bin/env python3
"""Stand-in for a Modbus TCP device (the program reads real devices on the plant network).

Serves the holding registers given on its command line, register 0 first, on 127.0.0.1 and the
given port. It answers function 3 (read holding registers) for any unit id; another function, or
a range past the last register, gets a Modbus exception reply.

Usage: python3 stubs/modbus_device.py PORT VALUE [VALUE ...]    (each value -32768..65535)
"""
import socketserver
import struct
import sys


class Device(socketserver.BaseRequestHandler):
    def receive(self, count):
        data = b""
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                raise ConnectionError
            data += chunk
        return data

    def handle(self):
        try:
            while True:
                transaction, _, length, unit = struct.unpack(">HHHB", self.receive(7))
                pdu = self.receive(length - 1)
                function = pdu[0]
                if function != 3:
                    reply = bytes([function | 0x80, 1])
                else:
                    start, count = struct.unpack(">HH", pdu[1:5])
                    if 1 <= count <= 125 and start + count <= len(REGISTERS):
                        data = b"".join(struct.pack(">H", r) for r in REGISTERS[start:start + count])
                        reply = bytes([3, len(data)]) + data
                    else:
                        reply = bytes([0x83, 2])
                self.request.sendall(struct.pack(">HHHB", transaction, 0, len(reply) + 1, unit) + reply)
        except ConnectionError:
            pass


if __name__ == "__main__":
    REGISTERS = [int(v) & 0xFFFF for v in sys.argv[2:]]
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Device) as server:
        print("Modbus device on 127.0.0.1:%s with %d registers" % (sys.argv[1], len(REGISTERS)), flush=True)
        server.serve_forever()
