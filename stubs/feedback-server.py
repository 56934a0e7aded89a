#!/usr/bin/python3
"""Stand-in for the product's feedback page (the feedback site can't be had here), for tries and tests.

Serves the folder stubs/feedback (index.html at /) on 127.0.0.1 and answers a form post with a page
listing the fields it received (nothing is sent anywhere).
Usage: feedback-server.py [--port N] [--port-file FILE]   (port 0 = any free port)
Point the app at it with HOTSPOT_OBSERVER_FEEDBACK_URL=http://127.0.0.1:PORT/.
"""
import http.server, os, sys, urllib.parse

args = sys.argv[1:]
port, port_file = 0, None
while args:
    option = args.pop(0)
    if option == "--port": port = int(args.pop(0))
    elif option == "--port-file": port_file = args.pop(0)
    else: sys.exit("unknown option " + option)
folder = os.path.join(os.path.dirname(os.path.abspath(__file__)), "feedback")


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *a, **k):
        super().__init__(*a, directory=folder, **k)

    def do_POST(self):
        fields = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode())
        text = "".join(f"{name}: {' | '.join(values)}\n" for name, values in sorted(fields.items()))
        body = ("<!doctype html><main><h1>Received</h1><pre>" + text.replace("<", "&lt;") + "</pre></main>").encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
if port_file:
    with open(port_file + ".tmp", "w") as file:
        file.write(str(server.server_address[1]))
    os.replace(port_file + ".tmp", port_file)
print(f"ready http://127.0.0.1:{server.server_address[1]}/", flush=True)
server.serve_forever()
