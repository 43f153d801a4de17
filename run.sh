#!/usr/bin/env bash
# Builds the suite, runs its tests, and starts its programs (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
export MONO_IOMAP=all

build() { dotnet build QuateTor.sln -c Debug -nologo -v q; }

case "${1:-test}" in
  build) build ;;
  test)
    build
    mono "$NUGET/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/QuateTor.Tests.dll -parallel none ;;
  *) echo "usage: ./run.sh [build|test]" >&2; exit 2 ;;
esac
