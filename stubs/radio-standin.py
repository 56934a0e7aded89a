#!/usr/bin/python3
"""Stand-in for NetworkManager and BlueZ on a private system bus, for tries and tests.

It is not NetworkManager or BlueZ: it exports only the objects and members Hotspot Observer
calls, and everything it answers comes from a scenario file (JSON) that a tester edits and from
the calls made. GetDevices, RequestScan and StartDiscovery re-read the file. Wi-Fi times use the boot clock,
as NetworkManager does (LastScan in ms, LastSeen in s).

Scenario file shape:
{
  "wifi_adapters": [{"interface": "wlan0", "enabled": true, "metered": 4}],
  "access_points": [{"adapter": "wlan0", "ssid": "Cafe", "bssid": "02:00:00:00:00:01",
                     "frequency": 2412, "strength": 70, "flags": 1, "wpa_flags": 0, "rsn_flags": 392,
                     "max_bitrate": 54000, "seen": true, "connectivity": 4}],
  "saved_connections": [{"id": "Cafe", "uuid": "...", "ssid": "Cafe", "key_mgmt": "wpa-psk",
                         "autoconnect": true, "psk_flags": 0}],
  "permissions": {"org.freedesktop.NetworkManager.network-control": "yes"},
  "metered": 4,
  "background_scan_seconds": 20,
  "bluetooth_adapters": [{"name": "hci0", "address": "02:00:00:00:10:00", "powered": true}],
  "bluetooth_devices": [{"adapter": "hci0", "address": "02:00:00:00:10:01", "name": "Headset",
                         "rssi": -60, "class": 2360324, "icon": "audio-headset", "paired": false,
                         "connected": false}]
}
Usage: radio-standin.py SCENARIO.json   (DBUS_SYSTEM_BUS_ADDRESS names the bus)
"""
import json, os, sys, time, uuid
import dbus, dbus.service, dbus.mainloop.glib
from gi.repository import GLib

NM = "org.freedesktop.NetworkManager"
PROPS = "org.freedesktop.DBus.Properties"
SCENARIO = sys.argv[1]


def boot_ms():
    return int(time.clock_gettime(time.CLOCK_BOOTTIME) * 1000)


def scenario():
    with open(SCENARIO, encoding="utf-8") as f:
        return json.load(f)


class PropertyObject(dbus.service.Object):
    """An exported object with per-interface properties and PropertiesChanged."""

    def __init__(self, bus, path):
        super().__init__(bus, path)
        self.path = path
        self.props = {}

    @dbus.service.method(PROPS, in_signature="ss", out_signature="v")
    def Get(self, interface, name):
        try:
            return self.props[interface][name]
        except KeyError:
            raise dbus.exceptions.DBusException("org.freedesktop.DBus.Error.UnknownProperty", f"{interface}.{name}")

    @dbus.service.method(PROPS, in_signature="s", out_signature="a{sv}")
    def GetAll(self, interface):
        return dbus.Dictionary(self.props.get(interface, {}), signature="sv")

    @dbus.service.method(PROPS, in_signature="ssv")
    def Set(self, interface, name, value):
        self.update(interface, {name: value})

    @dbus.service.signal(PROPS, signature="sa{sv}as")
    def PropertiesChanged(self, interface, changed, invalidated):
        pass

    def update(self, interface, changed):
        self.props.setdefault(interface, {}).update(changed)
        self.PropertiesChanged(interface, dbus.Dictionary(changed, signature="sv"), dbus.Array([], signature="s"))


class AccessPoint(PropertyObject):
    pass


class Settings(dbus.service.Object):
    def __init__(self, bus, manager):
        super().__init__(bus, "/org/freedesktop/NetworkManager/Settings")
        self.manager = manager

    @dbus.service.method(NM + ".Settings", out_signature="ao")
    def ListConnections(self):
        return dbus.Array([dbus.ObjectPath(c.path) for c in self.manager.connections.values()], signature="o")


class SavedConnection(dbus.service.Object):
    def __init__(self, bus, path, settings):
        super().__init__(bus, path)
        self.path = path
        self.settings = settings
        self.from_scenario = False

    @dbus.service.method(NM + ".Settings.Connection", out_signature="a{sa{sv}}")
    def GetSettings(self):
        return dbus.Dictionary({k: dbus.Dictionary(v, signature="sv") for k, v in self.settings.items()}, signature="sa{sv}")

    def ssid(self):
        return bytes(self.settings.get("802-11-wireless", {}).get("ssid", b""))


class Device(PropertyObject):
    def __init__(self, bus, path, manager, interface):
        super().__init__(bus, path)
        self.manager = manager
        self.interface = interface
        self.points = {}

    @dbus.service.method(NM + ".Device.Wireless", out_signature="ao")
    def GetAllAccessPoints(self):
        return dbus.Array([dbus.ObjectPath(p.path) for p in self.points.values()], signature="o")

    @dbus.service.method(NM + ".Device.Wireless", out_signature="ao")
    def GetAccessPoints(self):
        return self.GetAllAccessPoints()

    @dbus.service.method(NM + ".Device.Wireless", in_signature="a{sv}")
    def RequestScan(self, options):
        self.manager.load()
        # The scan completes shortly after the request, as on real hardware.
        GLib.timeout_add(300, self.finish_scan)

    def finish_scan(self):
        self.manager.load(seen_now=True)
        self.update(NM + ".Device.Wireless", {"LastScan": dbus.Int64(boot_ms())})
        return False


class ActiveConnection(PropertyObject):
    pass


class Manager(PropertyObject):
    def __init__(self, bus):
        super().__init__(bus, "/org/freedesktop/NetworkManager")
        self.bus = bus
        self.devices = {}
        self.connections = {}
        self.active = {}
        self.counter = 0
        self.settings = Settings(bus, self)
        self.load(seen_now=True)
        self.props[NM] = {"Metered": dbus.UInt32(scenario().get("metered", 4)), "WirelessEnabled": dbus.Boolean(True)}

    def next_path(self, kind):
        self.counter += 1
        return f"/org/freedesktop/NetworkManager/{kind}/{self.counter}"

    def load(self, seen_now=False):
        data = scenario()
        now_s = boot_ms() // 1000
        for adapter in data.get("wifi_adapters", []):
            name = adapter["interface"]
            device = self.devices.get(name)
            if device is None:
                device = Device(self.bus, self.next_path("Devices"), self, name)
                device.props[NM + ".Device"] = {"DeviceType": dbus.UInt32(2), "Interface": name,
                                                 "ActiveConnection": dbus.ObjectPath("/"),
                                                 "AvailableConnections": dbus.Array([], signature="o")}
                device.props[NM + ".Device.Wireless"] = {"LastScan": dbus.Int64(boot_ms() if seen_now else -1),
                                                          "ActiveAccessPoint": dbus.ObjectPath("/")}
                self.devices[name] = device
            enabled = adapter.get("enabled", True)
            state = device.props[NM + ".Device"].get("State", 30)
            if not enabled:
                state = 20
            elif state < 30:
                state = 30
            device.props[NM + ".Device"]["State"] = dbus.UInt32(state)
            device.props[NM + ".Device"]["Metered"] = dbus.UInt32(adapter.get("metered", 0))
        for name in [n for n in self.devices if n not in {a["interface"] for a in data.get("wifi_adapters", [])}]:
            self.devices.pop(name).remove_from_connection()
        wanted = {}
        for point in data.get("access_points", []):
            device = self.devices.get(point.get("adapter")) or next(iter(self.devices.values()), None)
            if device is not None:
                wanted[(device.interface, point["bssid"].upper())] = (device, point)
        for device in self.devices.values():
            for bssid in [b for b in device.points if (device.interface, b) not in wanted]:
                device.points.pop(bssid).remove_from_connection()
        for (_, bssid), (device, point) in wanted.items():
            ap = device.points.get(bssid)
            if ap is None:
                ap = AccessPoint(self.bus, self.next_path("AccessPoint"))
                ap.props[NM + ".AccessPoint"] = {"LastSeen": dbus.Int32(-1)}
                device.points[bssid] = ap
            props = ap.props[NM + ".AccessPoint"]
            props.update({"Ssid": dbus.ByteArray(point.get("ssid", "").encode()), "HwAddress": bssid,
                          "Frequency": dbus.UInt32(point.get("frequency", 2412)),
                          "Strength": dbus.Byte(point.get("strength", 50)), "Flags": dbus.UInt32(point.get("flags", 0)),
                          "WpaFlags": dbus.UInt32(point.get("wpa_flags", 0)), "RsnFlags": dbus.UInt32(point.get("rsn_flags", 0)),
                          "MaxBitrate": dbus.UInt32(point.get("max_bitrate", 54000)), "Mode": dbus.UInt32(2)})
            if seen_now and point.get("seen", True):
                props["LastSeen"] = dbus.Int32(now_s)
        # Saved profiles follow the scenario (added, changed, removed); profiles made by
        # AddAndActivateConnection stay.
        wanted_saved = {s["uuid"]: s for s in map(self.with_uuid, data.get("saved_connections", []))}
        for key in [k for k, c in self.connections.items() if c.from_scenario and k not in wanted_saved]:
            self.connections.pop(key).remove_from_connection()
        for key, saved in wanted_saved.items():
            if key in self.connections:
                self.connections[key].settings = self.profile_settings(saved)
            else:
                self.add_connection(self.profile_settings(saved)).from_scenario = True
        self.refresh_available()

    @staticmethod
    def with_uuid(saved):
        # A profile without a uuid gets one derived from its id, so re-reading keeps it the same.
        return dict(saved, uuid=saved.get("uuid") or str(uuid.uuid5(uuid.NAMESPACE_URL, saved["id"])))

    @staticmethod
    def profile_settings(saved):
        settings = {"connection": {"id": saved["id"], "uuid": saved["uuid"],
                                   "type": "802-11-wireless"},
                    "802-11-wireless": {"ssid": dbus.ByteArray(saved.get("ssid", saved["id"]).encode())}}
        if "autoconnect" in saved:
            settings["connection"]["autoconnect"] = dbus.Boolean(saved["autoconnect"])
        key_mgmt = saved.get("key_mgmt", "none")
        if key_mgmt != "none":
            settings["802-11-wireless-security"] = {"key-mgmt": key_mgmt, "psk-flags": dbus.UInt32(saved.get("psk_flags", 0))}
        return settings

    def add_connection(self, settings):
        connection = SavedConnection(self.bus, self.next_path("Settings"), settings)
        self.connections[settings["connection"]["uuid"]] = connection
        return connection

    def refresh_available(self):
        for device in self.devices.values():
            ssids = {bytes(p.props[NM + ".AccessPoint"]["Ssid"]) for p in device.points.values()}
            available = [dbus.ObjectPath(c.path) for c in self.connections.values() if c.ssid() in ssids]
            device.props[NM + ".Device"]["AvailableConnections"] = dbus.Array(available, signature="o")

    def device_at(self, path):
        return next((d for d in self.devices.values() if d.path == str(path)), None)

    @dbus.service.method(NM, out_signature="ao")
    def GetDevices(self):
        # Adapters come and go as the scenario file says, as hardware does, without a scan.
        self.load()
        return dbus.Array([dbus.ObjectPath(d.path) for d in self.devices.values()], signature="o")

    @dbus.service.method(NM, out_signature="ao")
    def GetAllDevices(self):
        return self.GetDevices()

    @dbus.service.method(NM, out_signature="a{ss}")
    def GetPermissions(self):
        return dbus.Dictionary(scenario().get("permissions", {}), signature="ss")

    @dbus.service.method(NM, in_signature="ooo", out_signature="o")
    def ActivateConnection(self, connection, device, specific_object):
        saved = next((c for c in self.connections.values() if c.path == str(connection)), None)
        target = self.device_at(device)
        if saved is None or target is None:
            raise dbus.exceptions.DBusException(NM + ".UnknownConnection", "No such connection or device.")
        return self.activate(saved, target, specific_object)

    @dbus.service.method(NM, in_signature="a{sa{sv}}oo", out_signature="oo")
    def AddAndActivateConnection(self, settings, device, specific_object):
        target = self.device_at(device)
        if target is None:
            raise dbus.exceptions.DBusException(NM + ".UnknownDevice", "No such device.")
        point = next((p for p in target.points.values() if p.path == str(specific_object)), None)
        settings = {str(k): dict(v) for k, v in settings.items()}
        meta = settings.setdefault("connection", {})
        ssid = bytes(point.props[NM + ".AccessPoint"]["Ssid"]) if point else b""
        meta.setdefault("id", ssid.decode(errors="replace"))
        meta.setdefault("uuid", str(uuid.uuid4()))
        meta.setdefault("type", "802-11-wireless")
        settings.setdefault("802-11-wireless", {}).setdefault("ssid", dbus.ByteArray(ssid))
        saved = self.add_connection(settings)
        self.refresh_available()
        return dbus.ObjectPath(saved.path), self.activate(saved, target, specific_object)

    def activate(self, saved, device, specific_object):
        self.deactivate_device(device)
        active = ActiveConnection(self.bus, self.next_path("ActiveConnection"))
        active.props[NM + ".Connection.Active"] = {"Connection": dbus.ObjectPath(saved.path), "Id": saved.settings["connection"]["id"],
                                                   "Uuid": saved.settings["connection"]["uuid"], "Type": "802-11-wireless",
                                                   "SpecificObject": dbus.ObjectPath(specific_object), "State": dbus.UInt32(2),
                                                   "Devices": dbus.Array([dbus.ObjectPath(device.path)], signature="o")}
        self.active[active.path] = (active, device)
        point = next((p for p in device.points.values() if p.path == str(specific_object)), None)
        connectivity = next((a.get("connectivity", 4) for a in scenario().get("access_points", [])
                             if point is not None and a["bssid"].upper() == str(point.props[NM + ".AccessPoint"]["HwAddress"])), 4)
        device.update(NM + ".Device", {"ActiveConnection": dbus.ObjectPath(active.path), "State": dbus.UInt32(100),
                                       "Ip4Connectivity": dbus.UInt32(connectivity)})
        device.update(NM + ".Device.Wireless", {"ActiveAccessPoint": dbus.ObjectPath(specific_object)})
        return dbus.ObjectPath(active.path)

    def deactivate_device(self, device):
        for path, (active, owner) in list(self.active.items()):
            if owner is device:
                self.DeactivateConnection(dbus.ObjectPath(path))

    @dbus.service.method(NM, in_signature="o")
    def DeactivateConnection(self, active_path):
        entry = self.active.pop(str(active_path), None)
        if entry is None:
            raise dbus.exceptions.DBusException(NM + ".ConnectionNotActive", "The connection is not active.")
        active, device = entry
        active.update(NM + ".Connection.Active", {"State": dbus.UInt32(4)})
        active.remove_from_connection()
        device.update(NM + ".Device", {"ActiveConnection": dbus.ObjectPath("/"), "State": dbus.UInt32(30),
                                       "Ip4Connectivity": dbus.UInt32(0)})
        device.update(NM + ".Device.Wireless", {"ActiveAccessPoint": dbus.ObjectPath("/")})


BLUEZ = "org.bluez"


class BluetoothAdapter(PropertyObject):
    def __init__(self, bus, path, owner):
        super().__init__(bus, path)
        self.owner = owner

    @dbus.service.method(BLUEZ + ".Adapter1")
    def StartDiscovery(self):
        self.owner.load(discovering=True)
        self.update(BLUEZ + ".Adapter1", {"Discovering": dbus.Boolean(True)})

    @dbus.service.method(BLUEZ + ".Adapter1")
    def StopDiscovery(self):
        self.update(BLUEZ + ".Adapter1", {"Discovering": dbus.Boolean(False)})


class BluetoothDevice(PropertyObject):
    pass


class BlueZRoot(dbus.service.Object):
    def __init__(self, bus):
        super().__init__(bus, "/")
        self.bus = bus
        self.adapters = {}
        self.devices = {}
        self.load(discovering=False)

    def load(self, discovering):
        data = scenario()
        for adapter in data.get("bluetooth_adapters", []):
            item = self.adapters.get(adapter["name"])
            if item is None:
                item = BluetoothAdapter(self.bus, "/org/bluez/" + adapter["name"], self)
                item.props[BLUEZ + ".Adapter1"] = {"Discovering": dbus.Boolean(False)}
                self.adapters[adapter["name"]] = item
            item.props[BLUEZ + ".Adapter1"].update({"Address": adapter.get("address", ""), "Name": adapter["name"],
                                                    "Alias": adapter["name"], "Powered": dbus.Boolean(adapter.get("powered", True))})
        wanted = {d["address"].upper(): d for d in data.get("bluetooth_devices", [])}
        for address in [a for a in self.devices if a not in wanted]:
            self.devices.pop(address).remove_from_connection()
            self.InterfacesRemoved(dbus.ObjectPath(self.device_path(address, None)), dbus.Array([BLUEZ + ".Device1"], signature="s"))
        if not discovering:
            return
        for address, device in wanted.items():
            adapter = self.adapters.get(device.get("adapter")) or next(iter(self.adapters.values()), None)
            if adapter is None or not adapter.props[BLUEZ + ".Adapter1"]["Powered"]:
                continue
            item = self.devices.get(address)
            props = {"Address": address, "Alias": device.get("name", address), "Adapter": dbus.ObjectPath(adapter.path),
                     "Paired": dbus.Boolean(device.get("paired", False)), "Connected": dbus.Boolean(device.get("connected", False)),
                     "Trusted": dbus.Boolean(device.get("paired", False)), "AddressType": device.get("address_type", "public"),
                     "UUIDs": dbus.Array(device.get("uuids", []), signature="s")}
            for key, name, kind in (("name", "Name", str), ("rssi", "RSSI", dbus.Int16), ("class", "Class", dbus.UInt32),
                                    ("icon", "Icon", str), ("tx_power", "TxPower", dbus.Int16)):
                if key in device:
                    props[name] = kind(device[key])
            if item is None:
                item = BluetoothDevice(self.bus, self.device_path(address, adapter))
                item.props[BLUEZ + ".Device1"] = props
                self.devices[address] = item
                self.InterfacesAdded(dbus.ObjectPath(item.path), {BLUEZ + ".Device1": dbus.Dictionary(props, signature="sv")})
            else:
                item.update(BLUEZ + ".Device1", props)

    def device_path(self, address, adapter):
        base = adapter.path if adapter else next((d.path.rsplit("/", 1)[0] for a, d in self.devices.items() if a == address), "/org/bluez/hci0")
        return base + "/dev_" + address.replace(":", "_")

    @dbus.service.method("org.freedesktop.DBus.ObjectManager", out_signature="a{oa{sa{sv}}}")
    def GetManagedObjects(self):
        # While an adapter discovers, devices come and go with the scenario file.
        if any(a.props[BLUEZ + ".Adapter1"]["Discovering"] for a in self.adapters.values()):
            self.load(discovering=True)
        result = {}
        for item in list(self.adapters.values()) + list(self.devices.values()):
            result[dbus.ObjectPath(item.path)] = {k: dbus.Dictionary(v, signature="sv") for k, v in item.props.items()}
        return dbus.Dictionary(result, signature="oa{sa{sv}}")

    @dbus.service.signal("org.freedesktop.DBus.ObjectManager", signature="oa{sa{sv}}")
    def InterfacesAdded(self, path, interfaces):
        pass

    @dbus.service.signal("org.freedesktop.DBus.ObjectManager", signature="oas")
    def InterfacesRemoved(self, path, interfaces):
        pass


def main():
    dbus.mainloop.glib.DBusGMainLoop(set_as_default=True)
    bus = dbus.SystemBus()
    names = [dbus.service.BusName(NM, bus), dbus.service.BusName(BLUEZ, bus)]
    manager = Manager(bus)
    bluez = BlueZRoot(bus)
    # Like NetworkManager's own background scans, the access points are seen again now and then
    # without a RequestScan ("background_scan_seconds" in the scenario, 0 = never).
    interval = scenario().get("background_scan_seconds", 20)
    if interval > 0:
        GLib.timeout_add_seconds(interval, lambda: [d.finish_scan() for d in list(manager.devices.values())] or True)
    print("radio stand-in ready", flush=True)
    GLib.MainLoop().run()


if __name__ == "__main__":
    main()
