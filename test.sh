#!/usr/bin/env bash
# Builds every project and the serial-line preload library of stubs/, then runs every test.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/libptyline.so stubs/ptyline.c -ldl
LD_PRELOAD="$PWD/stubs/bin/libptyline.so" dotnet test Brimeto.sln
