#!/usr/bin/env bash
# Starts the installer with the serial-line preload library of stubs/ (built first), from the current folder.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$root/stubs/bin"
gcc -shared -fPIC -O2 -o "$root/stubs/bin/libptyline.so" "$root/stubs/ptyline.c" -ldl
LD_PRELOAD="$root/stubs/bin/libptyline.so" exec dotnet run --project "$root/010_BrimetoInstaller" -v q
