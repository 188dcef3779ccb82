#!/usr/bin/env bash
# Builds the program and runs all tests with xunit under mono; prints "N passed, N failed" at the end.
set -eu
cd "$(dirname "$0")/.."
bash scripts/setup.sh
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  trap "kill $! 2>/dev/null" EXIT
  export DISPLAY=:98
  sleep 2
fi
dotnet build tests/BelreTro.Tests.csproj --artifacts-path artifacts -v q -nologo
# the runner sits beside the tests, so that the program's files (newdatabase.sql, Data, Reports) are
# found from Application.StartupPath and the working directory as when the program runs
out=artifacts/bin/BelreTro.Tests/debug
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.* "$out/"
set +e
(cd "$out" && MONO_IOMAP=all timeout 1800 mono xunit.console.exe BelreTro.Tests.dll -parallel none -noshadow) | tee artifacts/test.log
rc=${PIPESTATUS[0]}
set -e
awk '/Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+/ { gsub(",", ""); for (i = 1; i < NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") e = $(i+1) } }
     END { print (t - f - e) " passed, " (f + e) " failed" }' artifacts/test.log
exit $rc
