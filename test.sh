#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with a virtual display.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/MotionControlInterface.Tests/MotionControlInterface.Tests.csproj -nologo -v q
# The drive stand-in the driver tests start (stubs/DriveStandIn).
dotnet build stubs/DriveStandIn/DriveStandIn.csproj -nologo -v q
# Lets Mono's SerialPort open the stand-in's pseudo-terminal (stubs/serialpty).
bash stubs/serialpty/build.sh
xvfb-run -a env LD_PRELOAD="$PWD/stubs/serialpty/bin/ptyshim.so" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MotionControlInterface.Tests/bin/MotionControlInterface.Tests.dll -parallel none
