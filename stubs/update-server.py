#!/usr/bin/python3
"""Stand-in for the update site https://hotspot-observer.example (which can't be had here), for tries and tests.

It serves, from a folder the tester fills (default: stubs/updates):
  - the packages, at their own paths: FOLDER/obtain/ubuntu/<version>/HotspotObserver-Ubuntu-<arch>.deb
    (other formats: FOLDER/obtain/linux/<version>/HotspotObserver-<format>-<arch><ext>);
  - the release feeds the app reads (/ubuntu-preview.json, /ubuntu-preview-<arch>.json,
    /linux-<format>-<arch>.json), computed on every request from the highest package version in the
    folder: {"version", "channel", "architecture", "package", "size", "sha256"} with the file's real size
    and SHA-256. An optional FOLDER/release.json overrides fields of every feed (e.g. {"channel": "stable"}
    or a wrong "sha256"), so refusals can be tried;
  - POST /translations (the translation contribution dialog): the body is stored as FOLDER/translations/<n>.json.
Usage: update-server.py [--port N] [--port-file FILE] [FOLDER]   (port 0 = any free port; listens on 127.0.0.1)
Point the app at it with HOTSPOT_OBSERVER_UPDATE_URL=http://127.0.0.1:PORT.
"""
import hashlib, http.server, json, os, re, sys

args = sys.argv[1:]
port, port_file = 0, None
while args and args[0].startswith("--"):
    option = args.pop(0)
    if option == "--port": port = int(args.pop(0))
    elif option == "--port-file": port_file = args.pop(0)
    else: sys.exit("unknown option " + option)
folder = os.path.abspath(args[0] if args else os.path.join(os.path.dirname(os.path.abspath(__file__)), "updates"))

FEEDS = [  # (feed path pattern, match -> (format id, architecture))
    (re.compile(r"^/ubuntu-preview\.json$"), lambda m: ("debian", "amd64")),
    (re.compile(r"^/ubuntu-preview-([a-z0-9]+)\.json$"), lambda m: ("debian", m.group(1))),
    (re.compile(r"^/linux-([a-z]+)-([a-z0-9]+)\.json$"), lambda m: (m.group(1), m.group(2))),
]
EXTENSIONS = {"debian": ".deb", "fedora": ".rpm", "opensuse": ".rpm", "arch": ".pkg.tar.zst"}


def package_path(format_id, version, arch):
    if format_id == "debian":
        return f"/obtain/ubuntu/{version}/HotspotObserver-Ubuntu-{arch}.deb"
    return f"/obtain/linux/{version}/HotspotObserver-{format_id}-{arch}{EXTENSIONS.get(format_id, '')}"


def version_key(text):
    return tuple(int(part) for part in text.split(".")) if re.fullmatch(r"\d+(\.\d+)*", text) else None


def feed(format_id, arch):
    base = os.path.join(folder, "obtain", "ubuntu" if format_id == "debian" else "linux")
    versions = sorted((v for v in (os.listdir(base) if os.path.isdir(base) else []) if version_key(v)
                       and os.path.isfile(folder + package_path(format_id, v, arch))), key=version_key)
    if not versions:
        return None
    version = versions[-1]
    path = package_path(format_id, version, arch)
    with open(folder + path, "rb") as package:
        data = package.read()
    release = {"version": version, "channel": "beta", "architecture": arch, "package": path,
               "size": len(data), "sha256": hashlib.sha256(data).hexdigest()}
    overrides = os.path.join(folder, "release.json")
    if os.path.isfile(overrides):
        with open(overrides) as file:
            release.update(json.load(file))
    return release


class Handler(http.server.BaseHTTPRequestHandler):
    def send(self, status, body, kind="application/json"):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path = self.path.split("?", 1)[0]
        for pattern, select in FEEDS:
            match = pattern.match(path)
            if match:
                release = feed(*select(match))
                return self.send(200, json.dumps(release).encode()) if release else self.send(404, b"{}")
        file = os.path.normpath(folder + path)
        if path.startswith("/obtain/") and file.startswith(folder + os.sep) and os.path.isfile(file):
            with open(file, "rb") as package:
                return self.send(200, package.read(), "application/octet-stream")
        self.send(404, b"{}")

    def do_POST(self):
        if self.path.split("?", 1)[0] != "/translations":
            return self.send(404, b"{}")
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        json.loads(body)
        target = os.path.join(folder, "translations")
        os.makedirs(target, exist_ok=True)
        name = os.path.join(target, f"{len(os.listdir(target)) + 1}.json")
        with open(name, "wb") as file:
            file.write(body)
        self.send(201, json.dumps({"stored": os.path.basename(name)}).encode())


server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
if port_file:
    with open(port_file + ".tmp", "w") as file:
        file.write(str(server.server_address[1]))
    os.replace(port_file + ".tmp", port_file)
print(f"ready http://127.0.0.1:{server.server_address[1]} serving {folder}", flush=True)
server.serve_forever()
