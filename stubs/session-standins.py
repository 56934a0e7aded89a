#!/usr/bin/python3
"""Stand-ins on the session bus for a tray host and the desktop portal's GlobalShortcuts, for tries and tests.

They are not a desktop: no package here serves org.kde.StatusNotifierWatcher or the
xdg-desktop-portal GlobalShortcuts and FileChooser interfaces. The file chooser answers every
SaveFile with the suggested name in the folder $HOTSPOT_SAVE_DIR (default: the current folder). The watcher accepts and lists registrations; the
portal keeps sessions and bound shortcuts with Request responses. Commands, sent by running this
file again with a verb, go to the running stand-in over the session bus:
  session-standins.py serve [FILE]          run the stand-ins; FILE keeps bound shortcuts over restarts
  session-standins.py items                 list the registered tray items
  session-standins.py menu                  print the first item's menu layout (id: label)
  session-standins.py click ID              send the menu Event "clicked" for item id ID
  session-standins.py activate [SHORTCUT]   emit Activated for a bound shortcut (default: every bound one)
"""
import json, os, pathlib, sys, time
import dbus, dbus.service, dbus.mainloop.glib
from gi.repository import GLib

WATCHER = "org.kde.StatusNotifierWatcher"
PORTAL = "org.freedesktop.portal.Desktop"
CONTROL = "name.hotspotobserver.StandIn"


class Watcher(dbus.service.Object):
    def __init__(self, bus):
        super().__init__(bus, "/StatusNotifierWatcher")
        self.bus = bus
        self.items = []

    @dbus.service.method(WATCHER, in_signature="s", sender_keyword="sender")
    def RegisterStatusNotifierItem(self, service, sender=None):
        # A bare bus name means the item sits at /StatusNotifierItem, as the specification says.
        entry = sender + service if service.startswith("/") else service
        if entry not in self.items:
            self.items.append(entry)
            # An item whose owner leaves the bus is dropped from the list.
            owner = entry.split("/", 1)[0]
            self.bus.watch_name_owner(owner, lambda new, entry=entry: new == "" and entry in self.items and self.items.remove(entry))
        self.StatusNotifierItemRegistered(entry)

    @dbus.service.method(WATCHER, in_signature="s")
    def RegisterStatusNotifierHost(self, service):
        pass

    @dbus.service.signal(WATCHER, signature="s")
    def StatusNotifierItemRegistered(self, service):
        pass

    @dbus.service.method("org.freedesktop.DBus.Properties", in_signature="ss", out_signature="v")
    def Get(self, interface, name):
        return self.GetAll(interface)[name]

    @dbus.service.method("org.freedesktop.DBus.Properties", in_signature="s", out_signature="a{sv}")
    def GetAll(self, interface):
        return {"RegisteredStatusNotifierItems": dbus.Array(self.items, signature="s"),
                "IsStatusNotifierHostRegistered": dbus.Boolean(True), "ProtocolVersion": dbus.Int32(0)}

    def menu(self):
        if not self.items:
            raise dbus.exceptions.DBusException(CONTROL + ".NoItem", "No tray item is registered.")
        service, _, path = self.items[0].partition("/")
        item = self.bus.get_object(service, "/" + path if path else "/StatusNotifierItem")
        menu = item.Get("org.kde.StatusNotifierItem", "Menu", dbus_interface="org.freedesktop.DBus.Properties")
        return self.bus.get_object(service, menu)


class Request(dbus.service.Object):
    def __init__(self, bus, path):
        super().__init__(bus, path)

    @dbus.service.method("org.freedesktop.portal.Request")
    def Close(self):
        self.remove_from_connection()

    @dbus.service.signal("org.freedesktop.portal.Request", signature="ua{sv}")
    def Response(self, code, results):
        pass


class Session(dbus.service.Object):
    def __init__(self, bus, path, portal, shortcuts):
        super().__init__(bus, path)
        self.path = path
        self.portal = portal
        self.shortcuts = shortcuts

    @dbus.service.method("org.freedesktop.portal.Session")
    def Close(self):
        self.portal.sessions.pop(self.path, None)
        self.remove_from_connection()


class Portal(dbus.service.Object):
    def __init__(self, bus, store=None):
        super().__init__(bus, "/org/freedesktop/portal/desktop")
        self.bus = bus
        self.sessions = {}
        # Bound shortcuts are kept per application (the id it registered, else its bus name), as the
        # portal keeps them: a new session of the app lists them. With a store file they also last
        # over the stand-in's own restarts.
        self.apps = {}
        self.store = store
        self.bound = json.loads(pathlib.Path(store).read_text()) if store and os.path.exists(store) else {}

    def respond(self, sender, options, results):
        path = "/org/freedesktop/portal/desktop/request/%s/%s" % (sender.lstrip(":").replace(".", "_"), options.get("handle_token", "t%d" % time.monotonic_ns()))
        request = Request(self.bus, path)
        # The answer comes after the method returns, as the portal's answers do.
        GLib.timeout_add(50, lambda: (request.Response(dbus.UInt32(0), dbus.Dictionary(results, signature="sv")), request.remove_from_connection(), False)[-1])
        return dbus.ObjectPath(path)

    @dbus.service.method("org.freedesktop.DBus.Properties", in_signature="ss", out_signature="v")
    def Get(self, interface, name):
        return self.GetAll(interface)[name]

    @dbus.service.method("org.freedesktop.DBus.Properties", in_signature="s", out_signature="a{sv}")
    def GetAll(self, interface):
        versions = {"org.freedesktop.portal.FileChooser": 3, "org.freedesktop.portal.GlobalShortcuts": 1}
        return {"version": dbus.UInt32(versions[interface])} if interface in versions else {}

    @dbus.service.method("org.freedesktop.portal.FileChooser", in_signature="ssa{sv}", out_signature="o", sender_keyword="sender")
    def SaveFile(self, parent_window, title, options, sender=None):
        folder = os.path.abspath(os.environ.get("HOTSPOT_SAVE_DIR", "."))
        name = str(options.get("current_name", "export"))
        return self.respond(sender, options, {"uris": dbus.Array([pathlib.Path(folder, name).as_uri()], signature="s")})

    @dbus.service.method("org.freedesktop.host.portal.Registry", in_signature="sa{sv}", sender_keyword="sender")
    def Register(self, app_id, options, sender=None):
        self.apps[sender] = str(app_id)

    @dbus.service.method("org.freedesktop.portal.GlobalShortcuts", in_signature="a{sv}", out_signature="o", sender_keyword="sender")
    def CreateSession(self, options, sender=None):
        path = "/org/freedesktop/portal/desktop/session/%s/%s" % (sender.lstrip(":").replace(".", "_"), options["session_handle_token"])
        self.sessions[path] = Session(self.bus, path, self, self.bound.setdefault(self.apps.get(sender, sender), {}))
        return self.respond(sender, options, {"session_handle": path})

    def listed(self, session):
        return dbus.Array([(name, dbus.Dictionary({"description": values.get("description", ""),
                                                    "trigger_description": values.get("preferred_trigger", "")}, signature="sv"))
                           for name, values in session.shortcuts.items()], signature="(sa{sv})")

    @dbus.service.method("org.freedesktop.portal.GlobalShortcuts", in_signature="oa(sa{sv})sa{sv}", out_signature="o", sender_keyword="sender")
    def BindShortcuts(self, session_path, shortcuts, parent_window, options, sender=None):
        session = self.sessions[str(session_path)]
        for name, values in shortcuts:
            session.shortcuts[str(name)] = {str(k): str(v) for k, v in values.items()}
        if self.store:  # unique bus names (":1.N") are reused by later runs, so only application ids are kept
            pathlib.Path(self.store).write_text(json.dumps({app: keys for app, keys in self.bound.items() if not app.startswith(":")}))
        return self.respond(sender, options, {"shortcuts": self.listed(session)})

    @dbus.service.method("org.freedesktop.portal.GlobalShortcuts", in_signature="oa{sv}", out_signature="o", sender_keyword="sender")
    def ListShortcuts(self, session_path, options, sender=None):
        return self.respond(sender, options, {"shortcuts": self.listed(self.sessions[str(session_path)])})

    @dbus.service.signal("org.freedesktop.portal.GlobalShortcuts", signature="osta{sv}")
    def Activated(self, session, shortcut, timestamp, options):
        pass


class Control(dbus.service.Object):
    def __init__(self, bus, watcher, portal):
        super().__init__(bus, "/StandIn")
        self.watcher = watcher
        self.portal = portal

    @dbus.service.method(CONTROL, out_signature="as")
    def Items(self):
        return self.watcher.items

    @dbus.service.method(CONTROL, out_signature="as")
    def Menu(self):
        layout = self.watcher.menu().GetLayout(0, -1, dbus.Array([], signature="s"), dbus_interface="com.canonical.dbusmenu")
        return ["%d: %s" % (child[0], child[1].get("label", "")) for child in layout[1][2]]

    @dbus.service.method(CONTROL, in_signature="i")
    def Click(self, item):
        self.watcher.menu().Event(dbus.Int32(item), "clicked", dbus.Int32(0), dbus.UInt32(int(time.time())), dbus_interface="com.canonical.dbusmenu")

    @dbus.service.method(CONTROL, in_signature="s", out_signature="i")
    def Activate(self, shortcut):
        count = 0
        for path, session in list(self.portal.sessions.items()):
            for name in session.shortcuts:
                if shortcut in ("", name):
                    self.portal.Activated(dbus.ObjectPath(path), name, dbus.UInt64(int(time.time() * 1000)), dbus.Dictionary({}, signature="sv"))
                    count += 1
        return count


def main():
    dbus.mainloop.glib.DBusGMainLoop(set_as_default=True)
    bus = dbus.SessionBus()
    verb = sys.argv[1] if len(sys.argv) > 1 else "serve"
    if verb != "serve":
        control = dbus.Interface(bus.get_object(CONTROL, "/StandIn"), CONTROL)
        if verb == "items":
            print("\n".join(control.Items()))
        elif verb == "menu":
            print("\n".join(control.Menu()))
        elif verb == "click":
            control.Click(int(sys.argv[2]))
        elif verb == "activate":
            print(control.Activate(sys.argv[2] if len(sys.argv) > 2 else ""))
        return
    names = [dbus.service.BusName(n, bus) for n in (WATCHER, PORTAL, CONTROL)]
    watcher, portal = Watcher(bus), Portal(bus, sys.argv[2] if len(sys.argv) > 2 else None)
    control = Control(bus, watcher, portal)
    print("session stand-ins ready", flush=True)
    GLib.MainLoop().run()


if __name__ == "__main__":
    main()
