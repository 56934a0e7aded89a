#!/usr/bin/env python3
"""Stand-in speed-test server for Hotspot Observer (SpeedtestService), python3 stdlib only.

Serves on loopback only (127.0.0.1):
  GET  /ping                 -> 204, for latency and jitter
  GET  /download?bytes=N     -> N bytes (at most --max-bytes per request), streamed
  POST /upload               -> reads the body (at most --max-bytes), answers {"bytes": n}
Bounded: request sizes are capped and the server exits after --lifetime seconds.
Point the app at it with HOTSPOT_OBSERVER_SPEEDTEST_URL=http://127.0.0.1:PORT
Usage: speedtest-server.py [--port 0] [--port-file PATH] [--max-bytes 67108864] [--lifetime 21600]
(port 0 picks a free port; --port-file receives the port chosen)
"""
import argparse
import json
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

CHUNK = bytes(65536)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, *args):
        pass

    def do_GET(self):
        url = urlparse(self.path)
        if url.path == "/ping":
            self.send_response(204)
            self.send_header("Content-Length", "0")
            self.end_headers()
        elif url.path == "/download":
            try:
                size = int(parse_qs(url.query).get("bytes", ["1048576"])[0])
            except ValueError:
                return self.send_error(400, "bytes must be a number")
            size = max(0, min(size, self.server.max_bytes))
            self.send_response(200)
            self.send_header("Content-Type", "application/octet-stream")
            self.send_header("Content-Length", str(size))
            self.end_headers()
            try:
                while size > 0:
                    part = CHUNK[:min(size, len(CHUNK))]
                    self.wfile.write(part)
                    size -= len(part)
            except (BrokenPipeError, ConnectionResetError):
                self.close_connection = True
        else:
            self.send_error(404)

    def do_POST(self):
        if urlparse(self.path).path != "/upload":
            return self.send_error(404)
        try:
            length = int(self.headers.get("Content-Length", ""))
        except ValueError:
            return self.send_error(411, "Content-Length required")
        if length > self.server.max_bytes:
            return self.send_error(413, "upload too large")
        received = 0
        try:
            while received < length:
                data = self.rfile.read(min(len(CHUNK), length - received))
                if not data:
                    break
                received += len(data)
        except ConnectionResetError:
            self.close_connection = True
            return
        body = json.dumps({"bytes": received}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--port-file")
    parser.add_argument("--max-bytes", type=int, default=64 << 20)
    parser.add_argument("--lifetime", type=float, default=21600)
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.max_bytes = args.max_bytes
    threading.Timer(args.lifetime, server.shutdown).start()
    if args.port_file:
        with open(args.port_file, "w") as file:
            file.write(str(server.server_address[1]))
    print(f"speedtest stand-in on http://127.0.0.1:{server.server_address[1]}", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
