#!/usr/bin/env bash
# Builds SmartVU, the stand-ins and the tests, then runs the tests under Xvfb against the device stand-in.
# The tests run with HOME in a folder of their own, so they do not touch your settings file.
set -eu
top=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$top/stubs/ptyshim/libptyshim.so" "$top/stubs/ptyshim/ptyshim.c" -ldl
dotnet build -nologo "$top/SmartVuEC.slnx"
home=$(mktemp -d)
export NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}" DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}"
HOME="$home" LD_PRELOAD="$top/stubs/ptyshim/libptyshim.so" VSTEST_CONNECTION_TIMEOUT=30 \
    xvfb-run -a -s "-screen 0 1024x768x24" dotnet test --no-build -nologo "$top/SmartVuEC.slnx" "$@"
