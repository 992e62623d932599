#!/usr/bin/env python3
# Stand-in for the Seq log server, which can't be had here (not that server): an HTTP server on
# localhost:5341 that accepts the events the Serilog Seq sink posts to /api/events/raw, compact
# JSON one per line, and appends each event as a line to a file.
# Usage: seq_stub.py EVENTS_FILE [PORT]
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

events_file = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 5341


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if not self.path.startswith("/api/events/raw"):
            self.send_response(404)
            self.end_headers()
            return
        with open(events_file, "ab") as f:
            for line in body.splitlines():
                if line.strip():
                    f.write(line.strip() + b"\n")
        self.send_response(201)
        self.send_header("Content-Type", "application/json")
        self.end_headers()
        self.wfile.write(b"{}")


print(f"Seq stand-in on localhost:{port}, events to {events_file}", flush=True)
ThreadingHTTPServer(("localhost", port), Handler).serve_forever()
