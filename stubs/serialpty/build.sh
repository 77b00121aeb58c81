#!/usr/bin/env bash
# Builds ptyshim.so (see ptyshim.c): LD_PRELOAD=stubs/serialpty/bin/ptyshim.so lets Mono's SerialPort open a pty.
set -e
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/ptyshim.so ptyshim.c -ldl
