#!/usr/bin/env bash
# Starts the private MariaDB instance that stands in for the product's SQL Server, and loads db/ into
# a new database: installs Debian's mariadb-server when it is missing, keeps its data, socket and log
# under db/.data (ignored by git) and listens on 127.0.0.1 only. `db/start.sh stop` stops it.
# The DAOs reach it through the connection string in FENSATRO_DB; its default is this instance.
set -euo pipefail
cd "$(dirname "$0")"
PORT=3307
DATA=$PWD/.data
SOCK=$DATA/mariadb.sock
admin() { mariadb-admin --no-defaults --socket="$SOCK" --user=root "$@"; }

if [ "${1:-}" = stop ]; then admin shutdown 2>/dev/null || true; exit 0; fi

if ! command -v mariadbd >/dev/null; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
mkdir -p "$DATA"
if [ ! -d "$DATA/db/mysql" ]; then
    mariadb-install-db --no-defaults --datadir="$DATA/db" --user=root >"$DATA/install.log" 2>&1
fi
if ! admin ping >/dev/null 2>&1; then
    mariadbd --no-defaults --user=root --datadir="$DATA/db" --socket="$SOCK" --pid-file="$DATA/mariadb.pid" \
        --bind-address=127.0.0.1 --port="$PORT" --log-error="$DATA/mariadb.log" >/dev/null 2>&1 &
    for _ in $(seq 60); do admin ping >/dev/null 2>&1 && break; sleep 1; done
    admin ping >/dev/null
fi
{
    echo "DROP DATABASE IF EXISTS fensatro; CREATE DATABASE fensatro CHARACTER SET utf8mb4;"
    echo "CREATE USER IF NOT EXISTS 'fensatro'@'127.0.0.1' IDENTIFIED BY 'fensatro';"
    echo "GRANT ALL ON fensatro.* TO 'fensatro'@'127.0.0.1'; USE fensatro;"
    cat tables.sql procedures.sql extend_*.sql
} | mariadb --no-defaults --socket="$SOCK" --user=root
