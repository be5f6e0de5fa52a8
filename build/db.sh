#!/usr/bin/env bash
# Sets up the PostgreSQL that stands in for SQL Server: installs it if missing, starts it on
# 127.0.0.1:5432, creates the role jalnotec (password jalnotec) and the databases jalnotec (the site)
# and jalnotec_test (the tests). Running it again changes nothing. As root it uses Debian's cluster;
# without root, a cluster of its own under ~/.local/share/jalnotec-pg.
# The tables come from the program's EF6 model (the provider in stubs/PostgreSql.EntityFramework
# creates them on first use); this script only makes the empty databases.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive

if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
  if [ "$(id -u)" != 0 ]; then
    echo "PostgreSQL is not installed and this user can't install it (apt-get install postgresql)" >&2
    exit 1
  fi
  apt-get update
  apt-get install -y postgresql
fi
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)

if [ "$(id -u)" = 0 ]; then
  version=$(basename "$(dirname "$bin")")
  if ! pg_lsclusters -h | awk '{print $1" "$2}' | grep -qx "$version main"; then
    pg_createcluster "$version" main
  fi
  printf "listen_addresses = '127.0.0.1'\nport = 5432\n" >"/etc/postgresql/$version/main/conf.d/jalnotec.conf"
  if ! pg_lsclusters -h | awk '$1=="'"$version"'" && $2=="main" {print $4}' | grep -q online; then
    pg_ctlcluster "$version" main start
  fi
  psql_as_admin() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@"; }
else
  data="$HOME/.local/share/jalnotec-pg"
  if [ ! -f "$data/PG_VERSION" ]; then
    mkdir -p "$data"
    "$bin/initdb" -D "$data" -U postgres --auth=trust >/dev/null
  fi
  if ! "$bin/pg_ctl" -D "$data" status >/dev/null 2>&1; then
    "$bin/pg_ctl" -D "$data" -l "$data/log" -w start \
      -o "-c listen_addresses=127.0.0.1 -c port=5432 -c unix_socket_directories=$data"
  fi
  psql_as_admin() { "$bin/psql" -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 5432 -U postgres "$@"; }
fi

for i in $(seq 1 30); do
  psql_as_admin -c 'SELECT 1' >/dev/null 2>&1 && break
  sleep 1
done

psql_as_admin <<'SQL'
SELECT 'CREATE ROLE jalnotec LOGIN CREATEDB' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'jalnotec')
\gexec
ALTER ROLE jalnotec WITH LOGIN CREATEDB PASSWORD 'jalnotec';
-- The program's tables live in schema dbo; its own SQL names them without a schema.
ALTER ROLE jalnotec SET search_path = dbo, public;
SELECT 'CREATE DATABASE jalnotec OWNER jalnotec' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'jalnotec')
\gexec
SELECT 'CREATE DATABASE jalnotec_test OWNER jalnotec' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'jalnotec_test')
\gexec
SQL
echo "PostgreSQL ready on 127.0.0.1:5432 (databases jalnotec, jalnotec_test)"
