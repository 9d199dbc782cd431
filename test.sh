#!/bin/bash
# Builds the program and its tests, then runs the tests under Xvfb in a network namespace that
# has only loopback, so nothing a test does can leave the machine.
set -e
cd "$(dirname "$0")"
dotnet build tests/ScreenControl.Tests
unshare -n sh -c 'ip link set lo up && xvfb-run -a dotnet test tests/ScreenControl.Tests --no-build'
