#!/bin/bash
# Builds the program and its tests, then runs the tests under Xvfb in a network namespace that
# has only loopback, so nothing a test does can leave the machine.
set -e
cd "$(dirname "$0")"
dotnet build tests/ScreenControl.Tests
# The serial test opens a pty, which needs the serial-line shim (stubs/serialshim.c) preloaded.
export LD_PRELOAD="$PWD/tests/ScreenControl.Tests/bin/Debug/net48/libserialshim.so"
unshare -n sh -c 'ip link set lo up && xvfb-run -a dotnet test tests/ScreenControl.Tests --no-build'
