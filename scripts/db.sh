#!/usr/bin/env bash
# Starts a private MariaDB (the stand-in for SQL Server, see stubs/SqlServer) on 127.0.0.1:3316 with its own
# data folder, and loads stubs/SqlServer/compat.sql and db/*.sql into the database "allerex".
# Usage: scripts/db.sh start | stop.  ALLEREX_DB_DIR sets the data folder (default .db/ in the checkout).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
dir=${ALLEREX_DB_DIR:-$root/.db}
sock=$dir/mysqld.sock
stop() {
  if [ -f "$dir/mysqld.pid" ]; then
    kill "$(cat "$dir/mysqld.pid")" 2>/dev/null || true
    for _ in $(seq 50); do [ -e "$sock" ] || break; sleep 0.2; done
  fi
}
case "${1:-start}" in
  stop) stop; exit 0 ;;
  start) ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
stop
rm -rf "$dir"; mkdir -p "$dir"
mariadb-install-db --no-defaults --datadir="$dir/data" --user=root --auth-root-authentication-method=normal \
  --skip-test-db >"$dir/install.log" 2>&1
mariadbd --no-defaults --datadir="$dir/data" --socket="$sock" --pid-file="$dir/mysqld.pid" --user=root \
  --bind-address=127.0.0.1 --port=3316 --lower-case-table-names=1 --character-set-server=utf8mb4 \
  --collation-server=utf8mb4_general_ci --skip-log-bin --tmpdir="$dir" --log-error="$dir/error.log" 2>>"$dir/error.log" &
for _ in $(seq 150); do [ -S "$sock" ] && break; sleep 0.2; done
[ -S "$sock" ] || { cat "$dir/error.log" >&2; exit 1; }
sql() { mariadb --no-defaults -S "$sock" -uroot --default-character-set=utf8mb4 "$@"; }
sql -e "CREATE DATABASE allerex CHARACTER SET utf8mb4; CREATE USER 'allerex'@'127.0.0.1' IDENTIFIED BY 'allerex';
  GRANT ALL ON allerex.* TO 'allerex'@'127.0.0.1';"
for f in "$root"/stubs/SqlServer/compat.sql "$root"/db/*.sql; do
  [ -f "$f" ] || continue
  sql allerex < "$f" || { echo "db.sh: loading $f failed" >&2; exit 1; }
done
