#!/usr/bin/env bash
# Builds, starts the PADB loader stand-in on this machine (port 8080, loads stored in
# padb-loads.txt), then the example host on the current display; stops the loader when the host
# exits. Usage: bash start.sh [TEST_POINT_FILE]
set -euo pipefail
cd "$(dirname "$0")"
points=$(readlink -f "${1:-example/testpoints.csv}")
dotnet build Padb.slnx
mono stubs/PadbLoader/bin/Debug/net48/PadbLoader.exe padb-loads.txt 8080 &
loader=$!
trap 'kill $loader' EXIT
cd example/bin/Debug/net48
MONO_IOMAP=all mono ExampleHost.exe "$points"
