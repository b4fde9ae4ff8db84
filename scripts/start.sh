#!/bin/bash
# Builds the service and starts it with every stand-in it needs: PostgreSQL with the SQL Server
# stand-in (stubs/SqlServer) in front, the schema in db/ loaded once per database, and the site
# src/ on http://127.0.0.1:8080 through nginx and fastcgi-mono-server4.
# RESET=1 drops the databases first, so they start empty.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
export MONO_IOMAP=all

dotnet build -nologo -v q src/WelmeTra.csproj
dotnet build -nologo -v q stubs/SqlServer/SqlServer.csproj -o stubs/SqlServer/bin/out

pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q; do sleep 0.5; done
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = '$(whoami)'\"" | grep -q 1 \
    || su postgres -c "createuser --superuser $(whoami)"

stop() { [ -f "/tmp/welmetra-$1.pid" ] && kill "$(cat "/tmp/welmetra-$1.pid")" 2>/dev/null || true; }
serve() { nohup "${@:2}" > "/tmp/welmetra-$1.log" 2>&1 & echo $! > "/tmp/welmetra-$1.pid"; }
wait_port() { for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return; sleep 0.2; done; echo "nothing on port $1" >&2; exit 1; }

SQLSERVER="dotnet $ROOT/stubs/SqlServer/bin/out/SqlServer.dll"
for db in ZENMEMEX CCYPAPP ZenmemexUser; do
    name=$(echo "$db" | tr A-Z a-z)
    [ "$RESET" = 1 ] && dropdb --if-exists --force "$name"
    if ! psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$name'" | grep -q 1; then
        createdb "$name"
        $SQLSERVER -d "$db" -i "db/$db.sql"
    fi
done
stop sqlserver
serve sqlserver $SQLSERVER
wait_port 1433

stop fastcgi
serve fastcgi fastcgi-mono-server4 --applications=/:"$ROOT/src" --socket=tcp:127.0.0.1:9000
wait_port 9000
[ -f /tmp/welmetra-nginx.pid ] && nginx -p "$ROOT/" -c host/nginx.conf -s stop 2>/dev/null || true
sleep 0.5
nginx -p "$ROOT/" -c host/nginx.conf
wait_port 8080
echo "GetFirstMenu is on http://127.0.0.1:8080/GetFirstMenu.svc"
