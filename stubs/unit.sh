#!/bin/bash
# Stand-in for the tracking unit (not the device itself): runs unit.py on one end of a socat pty
# pair whose other end is linked as /dev/ttyACM<N>, registered in Mono's registry emulation as a
# USB VID_0483&PID_5740 port, and opened by Mono through the LD_PRELOAD shim ptyshim.c.
#   unit.sh start [--port N] [unit.py options]  start one (N: first free from 10); prints /dev/ttyACM<N>
#   unit.sh stop N|/dev/ttyACM<N>                stop it and remove its registration
#   unit.sh run COMMAND...                       run COMMAND (e.g. mono VCP.exe) with the shim and registry
#   unit.sh shim                                 build the shim if needed; prints its path
# The registry store is $MONO_REGISTRY_PATH, else stubs/bin/registry.
set -eu
here="$(cd "$(dirname "$0")" && pwd)"
shim="$here/bin/ptyshim.so"
store="${MONO_REGISTRY_PATH:-$here/bin/registry}"
usb="$store/LocalMachine/system/currentcontrolset/enum/usb/vid_0483&pid_5740"
runs=/tmp/unit-standin

build_shim() {
  if [ ! "$shim" -nt "$here/ptyshim.c" ]; then
    mkdir -p "$here/bin"
    cc -shared -fPIC -o "$shim.$$" "$here/ptyshim.c" -ldl && mv "$shim.$$" "$shim"
  fi
}

stop() {
  local n="${1#/dev/ttyACM}" f
  for f in unit socat; do
    if [ -f "$runs/ttyACM$n/$f.pid" ]; then kill "$(cat "$runs/ttyACM$n/$f.pid")" 2>/dev/null || true; fi
  done
  rm -rf "$runs/ttyACM$n" "$usb/standin_ttyacm$n"
}

case "${1:-}" in
shim) build_shim; echo "$shim" ;;
run) shift; build_shim; LD_PRELOAD="$shim" MONO_REGISTRY_PATH="$store" MONO_IOMAP=all exec "$@" ;;
stop) stop "$2" ;;
start)
  shift
  build_shim
  mkdir -p "$runs"
  numbers=$(seq 10 99)
  if [ "${1:-}" = --port ]; then numbers=$2; shift 2; fi
  n=""
  # The lock directory is made atomically, so stand-ins started at once get different numbers.
  for i in $numbers; do
    if [ ! -e "/dev/ttyACM$i" ] && [ ! -L "/dev/ttyACM$i" ] && mkdir "$runs/ttyACM$i" 2>/dev/null; then n=$i; break; fi
  done
  if [ -z "$n" ]; then echo "unit.sh: no free /dev/ttyACM<N> among $numbers" >&2; exit 1; fi
  dir="$runs/ttyACM$n" dev="/dev/ttyACM$n"
  socat pty,raw,echo=0,link="$dir/unit" pty,raw,echo=0,link="$dev" </dev/null >"$dir/socat.log" 2>&1 &
  echo $! >"$dir/socat.pid"
  for _ in $(seq 100); do if [ -e "$dir/unit" ] && [ -e "$dev" ]; then break; fi; sleep 0.05; done
  python3 "$here/unit.py" --pty "$dir/unit" --link "$dev" "$@" </dev/null >"$dir/unit.log" 2>&1 &
  echo $! >"$dir/unit.pid"
  until grep -q '^ready' "$dir/unit.log"; do
    if ! kill -0 "$(cat "$dir/unit.pid")" 2>/dev/null; then cat "$dir/unit.log" >&2; stop "$n"; exit 1; fi
    sleep 0.02
  done
  mkdir -p "$usb/standin_ttyacm$n/device parameters"
  printf '<values>\n<value name="PortName"\ntype="string">%s</value>\n</values>\n' "$dev" \
    >"$usb/standin_ttyacm$n/device parameters/values.xml"
  echo "$dev"
  ;;
*) sed -n '2,9p' "$0" >&2; exit 2 ;;
esac
