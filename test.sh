#!/usr/bin/env bash
# Builds PltSim and its tests, runs them under Mono (in Xvfb), and prints "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
export LC_ALL=ja_JP.SJIS     # the program reads its files in the system code page, Shift_JIS as on Japanese Windows
dotnet build tests/PltSim.Tests/PltSim.Tests.csproj -nologo -v q || exit 1
gcc -shared -fPIC -o bin/ptyioctl.so stubs/ptyioctl.c -ldl || exit 1     # lets Mono open the stand-in PLC's pty
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
xml=$(mktemp)
# The tests run as on a new machine, apart from the user's trial record: a registry of their own
# (Mono keeps it under ~/.mono) and a data folder of their own, which the program names after the
# first two characters of its folder (here /P/ProgramData/...).
run=$(mktemp -d /PltSimTests.XXXXXX)
cp -r tests/PltSim.Tests/bin/Debug/net48/. "$run"
HOME="$run" timeout 1500 xvfb-run -a env LD_PRELOAD="$PWD/bin/ptyioctl.so" mono "$runner" "$run/PltSim.Tests.dll" -parallel none -xml "$xml"
rc=$?
rm -rf "$run" /P/ProgramData; rmdir /P 2>/dev/null
total=$(grep -o 'total="[0-9]*"' "$xml" | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' "$xml" | head -1 | grep -o '[0-9]*')
errors=$(grep -o 'errors="[0-9]*"' "$xml" | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' "$xml" | head -1 | grep -o '[0-9]*')
failed=$(( ${failed:-0} + ${errors:-0} ))
passed=$(( ${total:-0} - failed - ${skipped:-0} ))
rm -f "$xml"
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ] && [ "${total:-0}" -gt 0 ]
