#!/usr/bin/env bash
# The test command: installs what this machine lacks, brings up the SQL Server stand-in (over a
# new database), mosquitto and the device stand-ins, and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
need=""
command -v mono > /dev/null || need="$need mono-complete"
command -v xvfb-run > /dev/null || need="$need xvfb xauth"
command -v mosquitto > /dev/null || need="$need mosquitto"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need > /dev/null
fi
trap 'kill $(jobs -p) 2> /dev/null || true' EXIT
PORT=14330 DB=$(mktemp -d)/test.db
. stubs/services.sh
devices=stubs/Devices/bin/Debug/net10.0/Devices.dll
dotnet $devices http 18080 Meter-HTTP > /dev/null &
dotnet $devices telnet 18023 Meter-Telnet > /dev/null &
dotnet $devices telnet 18024 Meter-Telnet2 > /dev/null &
dotnet $devices mqtt 127.0.0.1 test/meter Meter-MQTT > /dev/null &
xvfb-run -a -s "-screen 0 1920x1080x24" dotnet test tests/MiviVio.Tests "$@" < /dev/null
