#!/bin/bash
# Restores and builds every project of All.sln into bin/.
set -e
cd "$(dirname "$0")"
dotnet build All.sln -nologo -v q -clp:ErrorsOnly "$@"
# the anti-spam engine's component wrapper is native: its stand-in is built with the C compiler
mkdir -p bin && gcc -shared -fPIC -O2 -o bin/libPP4_ASWrap.so stubs/PP4_ASWrap/PP4_ASWrap.c
