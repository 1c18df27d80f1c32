#!/usr/bin/env bash
# Builds the projects and runs every test assembly under Mono (and Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build ExchangeRiskClient.slnx -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
dlls=$(ls tests/*/bin/Debug/net48/*.Tests.dll)
wrap=""
[ -z "${DISPLAY:-}" ] && wrap="xvfb-run -a"
out=$(mktemp)
set +e
$wrap mono "$runner" $dlls -noshadow -parallel none | tee "$out"
rc=${PIPESTATUS[0]}
set -e
grep -oE 'Total: *[0-9]+, Errors: *[0-9]+, Failed: *[0-9]+, Skipped: *[0-9]+' "$out" \
  | awk -F'[:,] *' '{t+=$2; e+=$4; f+=$6; s+=$8} END {printf "%d passed, %d failed\n", t-e-f-s, f+e}'
exit $rc
