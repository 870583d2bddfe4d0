#!/usr/bin/env bash
# Starts a local MariaDB server on 127.0.0.1 (port $DB_PORT, data in $DB_DIR) unless one already answers
# there, creates the database and user of the connection string below, and loads db/schema/*.sql into it.
# Prints the connection string that the program and the tests take.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
DB_PORT=${DB_PORT:-3306}
DB_DIR=${DB_DIR:-$HOME/.local/share/app-mariadb}
DB_NAME=${DB_NAME:-app}
DB_USER=${DB_USER:-app}
DB_PASS=${DB_PASS:-app}
sock="$DB_DIR/mysqld.sock"
client() { mariadb --protocol=socket -S "$sock" -uroot "$@"; }
if ! mariadb-admin --protocol=tcp -h127.0.0.1 -P"$DB_PORT" -u"$DB_USER" -p"$DB_PASS" ping >/dev/null 2>&1; then
  if [ ! -d "$DB_DIR/mysql" ]; then
    mkdir -p "$DB_DIR"
    mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$DB_DIR/data" --auth-root-authentication-method=socket >/dev/null
    mkdir -p "$DB_DIR/mysql"
  fi
  mariadbd --no-defaults --user="$(id -un)" --datadir="$DB_DIR/data" --socket="$sock" --pid-file="$DB_DIR/mysqld.pid" \
    --port="$DB_PORT" --bind-address=127.0.0.1 --skip-name-resolve --log-error="$DB_DIR/error.log" >/dev/null 2>&1 &
  for _ in $(seq 1 60); do client -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
  client -e "CREATE DATABASE IF NOT EXISTS \`$DB_NAME\` CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
    CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
    GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1'; GRANT ALL ON *.* TO '$DB_USER'@'localhost';"
  cat "$here"/schema/*.sql | mariadb --protocol=tcp -h127.0.0.1 -P"$DB_PORT" -u"$DB_USER" -p"$DB_PASS" "$DB_NAME"
fi
echo "Server=127.0.0.1;Port=$DB_PORT;Database=$DB_NAME;User Id=$DB_USER;Password=$DB_PASS;Application Name=Devart"
