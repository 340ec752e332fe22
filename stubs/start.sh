#!/bin/bash
# Starts the download tool + handset stand-in (stubs/Handset, given this script's options), then the program on
# its port with the tool's control lines preloaded (stubs/native/serialpins.c); stops the stand-in when the
# program exits. Builds nothing: build MR300_SWDL.csproj and stubs/Handset/Handset.csproj first.
cd "$(dirname "$0")/.." || exit 1
log=$(mktemp)
mono stubs/Handset/bin/Debug/net48/Handset.exe "$@" > >(tee "$log") 2>&1 &
handset=$!
trap 'kill $handset 2>/dev/null; wait $handset; rm -f "$log"' EXIT
until grep -q '^PORT ' "$log"; do
    kill -0 $handset 2>/dev/null || exit 1
    sleep 0.2
done
cd bin/Debug/net48 || exit 1
[ -z "$DISPLAY" ] && x=(xvfb-run -a) || x=()
"${x[@]}" env MONO_HELP_VIEWER=xchm LD_PRELOAD="$PWD/libserialpins.so" MONO_IOMAP=all mono MR300_SWDL.exe
