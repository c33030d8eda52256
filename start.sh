#!/usr/bin/env bash
# Starts the app on the Android host stand-in (the phone: prints the screen, reads commands from stdin),
# with the device stand-in (dongle + gauges) in its own network namespace.
#   bash start.sh              app + device (root: ip netns, veth 10.167.17.1 <-> 10.167.17.2)
#   bash start.sh --no-device  app alone, pointed at 127.0.0.1 (it hears only itself)
# The phone's files (settings, saved vehicle) live in $EVTALIX_PHONE_HOME (default .phone/);
# the device's log is .phone/device.log, and `echo "off 9159-T" >> .phone/device.cmd` sends it a command.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/AndroidHost/AndroidHost.csproj -nologo -v q >&2
dotnet build stubs/Device/Device.csproj -nologo -v q >&2
phone_home=${EVTALIX_PHONE_HOME:-$PWD/.phone}
mkdir -p "$phone_home"
if [ "${1:-}" = "--no-device" ]; then
  export EVTALIX_DEVICE_ADDRESS=127.0.0.1
else
  command -v ip >/dev/null || { apt-get update -qq && apt-get install -y -qq iproute2; } >&2
  ns=evtalix-device
  cleanup() {
    { ip netns pids "$ns" | xargs -r kill; } 2>/dev/null || true
    ip netns del "$ns" 2>/dev/null || true
    ip link del evtalix0 2>/dev/null || true
  }
  cleanup
  trap cleanup EXIT
  ip netns add "$ns"
  ip link add evtalix0 type veth peer name evtalix1
  ip link set evtalix1 netns "$ns"
  ip addr add 10.167.17.1/24 dev evtalix0
  ip link set evtalix0 up
  ip netns exec "$ns" ip addr add 10.167.17.2/24 dev evtalix1
  ip netns exec "$ns" ip link set evtalix1 up
  ip netns exec "$ns" ip link set lo up
  : > "$phone_home/device.cmd"
  tail -f "$phone_home/device.cmd" | ip netns exec "$ns" dotnet stubs/Device/bin/Debug/net10.0/Device.dll > "$phone_home/device.log" 2>&1 &
  export EVTALIX_DEVICE_ADDRESS=10.167.17.2
fi
HOME="$phone_home" dotnet stubs/AndroidHost/bin/Debug/net10.0/AndroidHost.dll
