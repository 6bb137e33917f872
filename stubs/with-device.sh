#!/usr/bin/env bash
# Runs the command given beside the serial device stand-in (wlkb_device.py) on $WLKB_PORT
# (default /dev/ttyUSB9), with ptyshim.so preloaded so Mono can open that pseudo-terminal.
# Stops the stand-in when the command ends and exits with the command's code.
here=$(cd "$(dirname "$0")" && pwd)
export WLKB_PORT=${WLKB_PORT:-/dev/ttyUSB9}
[ -f "$here/ptyshim.so" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl || exit 1
python3 "$here/wlkb_device.py" "$WLKB_PORT" &
device=$!
for _ in $(seq 50); do [ -e "$WLKB_PORT" ] && break; sleep 0.1; done
LD_PRELOAD="$here/ptyshim.so" "$@"
rc=$?
kill $device
wait $device
exit $rc
