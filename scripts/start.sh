#!/usr/bin/env bash
# Builds and starts the program on the current display, after setting up what it needs.
set -eu
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build src/BelreTro.csproj --artifacts-path artifacts -v q -nologo
cd artifacts/bin/BelreTro/debug
MONO_IOMAP=all exec mono BelreTro.exe
