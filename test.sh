#!/usr/bin/env bash
# Builds the program and its tests, starts a throwaway MariaDB server on 127.0.0.1 with the schema loaded,
# runs the xunit tests under mono in a virtual display, and stops the server again.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/App.Tests/App.Tests.csproj -nologo -v q || exit 1
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export DB_DIR=$(mktemp -d) DB_PORT=${DB_PORT:-$(python3 -c "import socket; s=socket.socket(); s.bind(('127.0.0.1', 0)); print(s.getsockname()[1])")}
export XDG_CONFIG_HOME="$DB_DIR/config" HOME="$DB_DIR/home"
mkdir -p "$HOME"
export APP_TEST_CONNECTION=$(bash db/mariadb.sh) || exit 1
xvfb-run -a mono "$runner" tests/App.Tests/bin/Debug/net48/App.Tests.dll -parallel none -noshadow "$@" | tee "$DB_DIR/xunit.log"
rc=${PIPESTATUS[0]}
kill "$(cat "$DB_DIR/mysqld.pid")" 2>/dev/null
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$DB_DIR/xunit.log" | tail -1 |
  { read -r total errors failed skipped && echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; }
exit $rc
