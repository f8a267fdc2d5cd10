#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's console runner on Mono under Xvfb.
# The registry (Mono keeps it under HOME) lives in a fresh folder for the run; tests/xdg-open,
# first on PATH, records the files the program hands to the desktop.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/MasterDictionaries.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
home=$(mktemp -d)
PATH="$PWD/tests:$PATH" HOME="$home" MONO_IOMAP=all xvfb-run -a mono "${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/MasterDictionaries.Tests.dll -parallel none -noshadow "$@"
