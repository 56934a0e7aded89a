#!/usr/bin/python3
# Tray icon and menu for Hotspot Observer on Ubuntu desktops (Ayatana AppIndicator over python3-gi).
# LinuxNativeTray starts it as: ubuntu-tray.py LABELS_JSON KEEP_CONNECTED
#   LABELS_JSON    JSON array of the four item labels; the second may end in "\t" + shortcut.
#   KEEP_CONNECTED "true" or "false", the state of the first (check) item.
# Output lines: "ready" once the indicator is up and whenever the tray host is back,
# "unavailable" when the host is gone, and the item number 1-4 for each click.
# Input lines: "true"/"false" set the check item, a JSON array replaces the labels, "quit" ends.
import json
import os
import sys

import gi

gi.require_version("Gtk", "3.0")
gi.require_version("AyatanaAppIndicator3", "0.1")
from gi.repository import AyatanaAppIndicator3 as AppIndicator, GLib, Gtk  # noqa: E402


def send(line):
    print(line, flush=True)


class Tray:
    def __init__(self, labels, keep_connected):
        self.applying = False
        self.pending = b""
        icon = os.path.join(os.path.dirname(os.path.abspath(__file__)), "Assets", "Square150x150Logo.scale-200.png")
        self.indicator = AppIndicator.Indicator.new(
            "name.elvato.HotspotObserver", icon if os.path.exists(icon) else "network-wireless",
            AppIndicator.IndicatorCategory.APPLICATION_STATUS)
        self.indicator.set_title("Hotspot Observer")
        self.menu = Gtk.Menu()
        self.items = [Gtk.CheckMenuItem(), Gtk.MenuItem(), Gtk.MenuItem(), Gtk.MenuItem()]
        for number, item in enumerate(self.items, 1):
            item.add(Gtk.AccelLabel(label=""))
            item.connect("activate", self.clicked, number)
            self.menu.append(item)
        self.menu.show_all()
        self.set_labels(labels)
        self.set_keep_connected(keep_connected)
        self.indicator.set_menu(self.menu)
        self.indicator.set_status(AppIndicator.IndicatorStatus.ACTIVE)
        self.indicator.connect("connection-changed", lambda _, connected: send("ready" if connected else "unavailable"))

    def clicked(self, _item, number):
        # Setting the check state from a command also raises "activate"; that is not a click.
        if not self.applying:
            send(str(number))

    def set_keep_connected(self, value):
        self.applying = True
        try:
            self.items[0].set_active(value)
        finally:
            self.applying = False

    def set_labels(self, labels):
        for item, text in zip(self.items, labels):
            label, _, shortcut = text.partition("\t")
            child = item.get_child()
            child.set_label(label)
            # "Ctrl+Alt+W" is shown as the accelerator <Control><Alt>W; no shortcut shows none.
            parts = shortcut.split("+") if shortcut else []
            key, modifiers = Gtk.accelerator_parse(
                "".join("<%s>" % ("Control" if part == "Ctrl" else part) for part in parts[:-1]) + parts[-1]) if parts else (0, 0)
            child.set_accel(key, modifiers)

    def command(self, fd, _condition):
        # Reads what is there without blocking; buffered readline could keep a second line
        # back with no further wake-up.
        data = os.read(fd, 65536)
        self.pending += data
        while b"\n" in self.pending:
            line, self.pending = self.pending.split(b"\n", 1)
            line = line.decode("utf-8").strip()
            if line == "quit":
                data = b""
                break
            if line in ("true", "false"):
                self.set_keep_connected(line == "true")
            elif line.startswith("["):
                self.set_labels(json.loads(line))
        if not data:
            # "quit" or end of input: the app is gone or closing.
            Gtk.main_quit()
            return False
        return True

def main():
    labels = json.loads(sys.argv[1]) if len(sys.argv) > 1 else ["1", "2", "3", "4"]
    tray = Tray(labels, len(sys.argv) > 2 and sys.argv[2] == "true")
    GLib.io_add_watch(sys.stdin.fileno(), GLib.IO_IN | GLib.IO_HUP, tray.command)
    send("ready")
    Gtk.main()


if __name__ == "__main__":
    main()
