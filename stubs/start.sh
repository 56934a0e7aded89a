#!/usr/bin/env bash
# Starts Hotspot Observer with the stand-ins of this folder: a private system bus with the
# NetworkManager/BlueZ stand-in fed from a scenario file, a session bus with the tray-host and
# portal stand-ins and a notification daemon, and the local update, speed-test and feedback
# stand-in servers; then the app. Arguments go to the app (e.g. --probe, --ui-check DIR).
#   --xvfb            run the app on a new Xvfb display (for machines without one)
#   HOTSPOT_SCENARIO  scenario file (default: stubs/scenarios/default.json)
#   HOTSPOT_DATA_HOME app data folder (default: the user's XDG data folder)
#   HOTSPOT_BUILD     build folder (default: app/bin and app/obj)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
xvfb=0
if [ "${1:-}" = "--xvfb" ]; then xvfb=1; shift; fi
run=$(mktemp -d)
pids=()
cleanup() { for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done; rm -rf "$run"; }
trap cleanup EXIT
wait_for() { for _ in $(seq 1 50); do grep -q "$2" "$1" 2>/dev/null && return 0; sleep 0.1; done; cat "$1" >&2; return 1; }

output="$root/app/bin/Debug/net10.0"
build_options=()
if [ -n "${HOTSPOT_BUILD:-}" ]; then
    output="$HOTSPOT_BUILD/bin"
    build_options=(--no-restore "-p:OutputPath=$HOTSPOT_BUILD/bin/" "-p:IntermediateOutputPath=$HOTSPOT_BUILD/obj/")
fi
dotnet build "$root/app/HotspotObserver.Ubuntu.csproj" -v q -nologo "${build_options[@]}" >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }

if [ "$xvfb" = 1 ]; then
    # -displayfd picks a free display number, so several runs can share a machine.
    Xvfb -displayfd 3 -screen 0 1280x900x24 -nolisten tcp 3>"$run/display" >"$run/xvfb.log" 2>&1 & pids+=($!)
    for _ in $(seq 1 50); do [ -s "$run/display" ] && break; sleep 0.1; done
    export DISPLAY=":$(cat "$run/display")"
    echo "DISPLAY=$DISPLAY"
    # Xvfb can't show Vulkan frames: hide the Vulkan driver so that Uno's X11 host draws through GLX.
    export VK_ICD_FILENAMES=/dev/null
fi
dbus-daemon --session --fork --address="unix:path=$run/system_bus" --print-address=1 --print-pid=1 >"$run/system" 
export DBUS_SYSTEM_BUS_ADDRESS=$(sed -n 1p "$run/system"); pids+=($(sed -n 2p "$run/system"))
dbus-daemon --session --fork --address="unix:path=$run/session_bus" --print-address=1 --print-pid=1 >"$run/session"
export DBUS_SESSION_BUS_ADDRESS=$(sed -n 1p "$run/session"); pids+=($(sed -n 2p "$run/session"))

/usr/bin/python3 "$here/radio-standin.py" "${HOTSPOT_SCENARIO:-$here/scenarios/default.json}" >"$run/radio.log" 2>&1 & pids+=($!)
wait_for "$run/radio.log" ready
# The portal stand-in keeps bound shortcuts beside the app's data folder, as the desktop keeps them over restarts.
/usr/bin/python3 "$here/session-standins.py" serve "${HOTSPOT_DATA_HOME:-${XDG_DATA_HOME:-$HOME/.local/share}}/portal-shortcuts.json" >"$run/session.log" 2>&1 & pids+=($!)
wait_for "$run/session.log" ready
if command -v dunst >/dev/null && [ -n "${DISPLAY:-}" ]; then dunst >"$run/dunst.log" 2>&1 & pids+=($!); fi
for server in update-server.py speedtest-server.py feedback-server.py; do
    [ -f "$here/$server" ] || continue
    /usr/bin/python3 "$here/$server" --port-file "$run/$server.port" >"$run/$server.log" 2>&1 & pids+=($!)
    for _ in $(seq 1 50); do [ -s "$run/$server.port" ] && break; sleep 0.1; done
done
[ -s "$run/update-server.py.port" ] && export HOTSPOT_OBSERVER_UPDATE_URL="http://127.0.0.1:$(cat "$run/update-server.py.port")"
[ -s "$run/speedtest-server.py.port" ] && export HOTSPOT_OBSERVER_SPEEDTEST_URL="http://127.0.0.1:$(cat "$run/speedtest-server.py.port")"
[ -s "$run/feedback-server.py.port" ] && export HOTSPOT_OBSERVER_FEEDBACK_URL="http://127.0.0.1:$(cat "$run/feedback-server.py.port")"
[ -n "${HOTSPOT_DATA_HOME:-}" ] && export XDG_DATA_HOME="$HOTSPOT_DATA_HOME"

# The update helper the app starts (--install-update ... <the app's process id> ...) reads the feed again
# after the app has exited, so the stand-ins stay up until it has ended.
status=0
( echo "$BASHPID" >"$run/app.pid"; exec "$output/HotspotObserver.Ubuntu" "$@" ) || status=$?
while pgrep -f -- "--install-update .* $(cat "$run/app.pid") " >/dev/null; do sleep 0.2; done
exit "$status"
