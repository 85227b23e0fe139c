#!/usr/bin/env bash
# bash run.sh test   builds everything (the three parts, stubs/ and tests/) and runs all tests
# bash run.sh start  builds the program and starts it under the current DISPLAY
set -euo pipefail
cd "$(dirname "$0")"
# Mono: backslash paths as the code writes them; the default font the forms were laid out for
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/daltavikclient/fonts.conf"
case "${1:-test}" in
  test)
    dotnet build tests/Tests.csproj -nologo -v q
    mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/daltavik.Tests.dll -noshadow -parallel none -xml tests/bin/TestResults.xml
    ;;
  start)
    dotnet build daltavikclient/daltavikclient.csproj -nologo -v q
    export PATH="$PWD/stubs:$PATH"
    cd daltavikclient/bin/Debug/net48
    exec mono daltavikclient.exe
    ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
