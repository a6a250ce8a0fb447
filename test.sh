#!/usr/bin/env bash
# Builds everything and runs all the tests under Mono, on a virtual display (Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Padb.slnx
cd tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain
