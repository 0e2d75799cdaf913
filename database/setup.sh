#!/usr/bin/env bash
# Starts a local PostgreSQL if none answers on 127.0.0.1, creates the role and database that
# src/App.config names, and loads database/*.sql in name order into it when it doesn't exist yet; an
# existing database is kept, unless --nueva asks for a fresh one (dropped and loaded again).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
cs=$(grep -o 'connectionString="[^"]*"' "$here/../src/App.config" | head -n 1 | sed 's/connectionString="//; s/"$//')
val() { echo "$cs" | tr ';' '\n' | sed -n "s/^$1=//Ip" | head -n 1; }
host=$(val Host); port=$(val Port); db=$(val Database); user=$(val Username); pass=$(val Password)

if ! pg_isready -q -h "$host" -p "$port"; then
  ver=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
  pg_lsclusters -h | grep -q "^$ver main" || pg_createcluster "$ver" main -p "$port"
  pg_ctlcluster "$ver" main start || true
  for _ in $(seq 1 30); do pg_isready -q -h "$host" -p "$port" && break; sleep 1; done
fi

psql_admin() { su postgres -c "psql -v ON_ERROR_STOP=1 -q -p $port $*"; }
psql_admin "-c \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$user') THEN CREATE ROLE $user LOGIN PASSWORD '$pass'; END IF; END \\\$\\\$;\""
if [ "${1:-}" = --nueva ]; then
  psql_admin "-c 'DROP DATABASE IF EXISTS $db WITH (FORCE)'"
elif [ -n "$(psql_admin "-tAc \"SELECT 1 FROM pg_database WHERE datname = '$db'\"")" ]; then
  echo "database $db kept on $host:$port"
  exit 0
fi
psql_admin "-c 'CREATE DATABASE $db OWNER $user'"
for f in "$here"/*.sql; do
  [ -e "$f" ] || continue
  PGPASSWORD="$pass" psql -v ON_ERROR_STOP=1 -q -h "$host" -p "$port" -U "$user" -d "$db" -f "$f"
done
echo "database $db ready on $host:$port"
