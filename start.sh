#!/usr/bin/env bash
# Starts the program against MariaDB on 127.0.0.1, starting a local server with the schema first when none
# answers. Needs a display; without one it runs in a virtual one (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
[ -f bin/Debug/net48/App.exe ] || dotnet build App.csproj -nologo -v q
connection=$(bash db/mariadb.sh)
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono bin/Debug/net48/App.exe "$connection"; fi
exec xvfb-run -a mono bin/Debug/net48/App.exe "$connection"
