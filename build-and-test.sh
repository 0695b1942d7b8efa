#!/usr/bin/env bash
# Builds the three programs into install/ and runs the tests under a virtual display.
set -eu
cd "$(dirname "$0")"
dotnet build Tortetro.sln
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test Tortetro.sln --no-build
