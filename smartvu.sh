#!/usr/bin/env bash
# Starts SmartVU against the device stand-in (stubs/DeviceSim): socat makes a pty pair, the stand-in serves one
# end, and the program opens the other as COM<port> in the folder run/. Type a number (RPM) on this console to
# change the stand-in's engine speed; "q" (or Ctrl-C) ends the stand-in and the program.
#   ./smartvu.sh [--port 3] [--settings DEVICE] [DeviceSim options: --device AFR2X1 --speed 1800 --node 10 ...]
# --settings DEVICE writes the program's settings file for DEVICE on COM<port>, node 10, 19200 8N1 first;
# without it the program uses the settings file it has, or asks for one (Setup Connection).
# The program runs with HOME=run/home, so its settings file is the file "run/home\SmartVuEC\configuration.txt".
set -eu
top=$(cd "$(dirname "$0")" && pwd)
port=3
settings=""
sim_args=()
while [ $# -gt 0 ]; do
    case "$1" in
        --port) port=$2; shift 2 ;;
        --settings) settings=$2; shift 2 ;;
        *) sim_args+=("$1"); shift ;;
    esac
done

dotnet build -v q -nologo "$top/src/SmartVuEC.csproj" >&2
dotnet build -v q -nologo "$top/stubs/DeviceSim/DeviceSim.csproj" >&2
[ -f "$top/stubs/ptyshim/libptyshim.so" ] || gcc -shared -fPIC -o "$top/stubs/ptyshim/libptyshim.so" "$top/stubs/ptyshim/ptyshim.c" -ldl
export LD_PRELOAD="$top/stubs/ptyshim/libptyshim.so"

run="$top/run"
mkdir -p "$run/home"
cd "$run"
export HOME="$run/home"
if [ -n "$settings" ]; then
    mkdir -p "$HOME\\SmartVuEC"
    printf '%s\n' "$port" 10 19200 8 N 1 0 "$settings" 0 > "$HOME\\SmartVuEC\\configuration.txt"
    sim_args+=(--device "$settings")
fi

rm -f "COM$port" devside
socat pty,raw,echo=0,link="COM$port" pty,raw,echo=0,link=devside 2>/dev/null &
pids=($!)
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
while [ ! -e devside ] || [ ! -e "COM$port" ]; do sleep 0.1; done

if [ -z "${DISPLAY:-}" ]; then
    xvfb-run -a -s "-screen 0 1024x768x24" mono "$top/src/bin/Debug/net48/SmartVuEC.exe" &
else
    mono "$top/src/bin/Debug/net48/SmartVuEC.exe" &
fi
pids+=($!)
mono "$top/stubs/DeviceSim/bin/Debug/net48/DeviceSim.exe" --port devside "${sim_args[@]}"
