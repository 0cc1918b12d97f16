#!/usr/bin/env python3
"""Stand-in for an InfluxDB 2 server on 127.0.0.1:8086, answering the three calls the program's
InfluxDB client makes:

  POST /api/v2/signin   Basic auth, checked against the user and password given at start;
                        204 with a session cookie, else 401.
  POST /api/v2/write    line protocol, with that cookie; each line is kept by printing it
                        to standard output as "org/bucket: line".
  POST /api/v2/signout  ends the session.

Usage: python3 stubs/influxdb.py USER PASSWORD
"""
import base64
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

SESSIONS = set()


class InfluxDB(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, status, cookie=None):
        self.send_response(status)
        if cookie:
            self.send_header("Set-Cookie", "session=%s; Path=/" % cookie)
        self.send_header("Content-Length", "0")
        self.end_headers()

    def session(self):
        for part in self.headers.get("Cookie", "").split(";"):
            name, _, value = part.strip().partition("=")
            if name == "session" and value in SESSIONS:
                return value
        return None

    def do_POST(self):
        url = urlparse(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if url.path == "/api/v2/signin":
            if self.headers.get("Authorization", "") != "Basic " + CREDENTIALS:
                return self.answer(401)
            cookie = secrets.token_hex(16)
            SESSIONS.add(cookie)
            return self.answer(204, cookie)
        session = self.session()
        if session is None:
            return self.answer(401)
        if url.path == "/api/v2/signout":
            SESSIONS.discard(session)
            return self.answer(204)
        if url.path == "/api/v2/write":
            query = parse_qs(url.query)
            for line in filter(None, body.splitlines()):
                print("%s/%s: %s" % (query.get("org", [""])[0], query.get("bucket", [""])[0], line), flush=True)
            return self.answer(204)
        self.answer(404)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    CREDENTIALS = base64.b64encode(("%s:%s" % (sys.argv[1], sys.argv[2])).encode("utf-8")).decode("ascii")
    with ThreadingHTTPServer(("127.0.0.1", 8086), InfluxDB) as server:
        print("InfluxDB stand-in on 127.0.0.1:8086", flush=True)
        server.serve_forever()
