#!/usr/bin/env bash
# Builds the three programs into install/ and runs the tests under a virtual display.
# A run whose virtual display could not be opened (every Form test fails at once) is run once more.
set -eu -o pipefail
cd "$(dirname "$0")"
dotnet build Tortetro.sln
log=$(mktemp)
for attempt in 1 2; do
  if xvfb-run -a -e /dev/stderr -s "-screen 0 1024x768x24" dotnet test Tortetro.sln --no-build 2>&1 | tee "$log"; then exit 0; fi
  grep -q "Could not open display" "$log" || exit 1
done
exit 1
