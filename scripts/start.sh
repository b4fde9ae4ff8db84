#!/bin/bash
# Builds the service and starts it with every stand-in it needs: PostgreSQL with the SQL Server
# stand-in (stubs/SqlServer) in front, the schema in db/ loaded once per database, kernel32's
# stand-in (stubs/kernel32) beside the service's dll, and the site src/ on http://127.0.0.1:8080
# through nginx and fastcgi-mono-server4, with the mail stand-in (stubs/smtp) keeping what
# SendMail sends in /tmp/welmetra-mail.
# RESET=1 drops the databases first, so they start empty.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
export MONO_IOMAP=all

dotnet build -nologo -v q src/WelmeTra.csproj
dotnet build -nologo -v q stubs/SqlServer/SqlServer.csproj -o stubs/SqlServer/bin/out
gcc -shared -fPIC -O2 stubs/kernel32/kernel32.c -lopencc -o src/bin/libkernel32.so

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

# The mail stand-in: a certificate for the SmtpHost setting's host name, trusted for Mono.
MAIL=/tmp/welmetra-smtp
if [ ! -f "$MAIL/cert.pem" ]; then
    mkdir -p "$MAIL"
    openssl req -x509 -newkey rsa:2048 -nodes -keyout "$MAIL/key.pem" -out "$MAIL/cert.pem" -days 3650 \
        -subj /CN=localhost -addext subjectAltName=DNS:localhost 2>/dev/null
    cert-sync --user "$MAIL/cert.pem" > /dev/null
fi
stop smtp
OPENSSL_CONF="$ROOT/stubs/smtp/openssl.cnf" serve smtp /usr/bin/python3 stubs/smtp/smtp.py "$MAIL/cert.pem" "$MAIL/key.pem" /tmp/welmetra-mail
wait_port 587

stop fastcgi
serve fastcgi fastcgi-mono-server4 --applications=/:"$ROOT/src" --socket=tcp:127.0.0.1:9000
wait_port 9000
[ -f /tmp/welmetra-nginx.pid ] && nginx -p "$ROOT/" -c host/nginx.conf -s stop 2>/dev/null || true
sleep 0.5
nginx -p "$ROOT/" -c host/nginx.conf
wait_port 8080
echo "GetFirstMenu is on http://127.0.0.1:8080/GetFirstMenu.svc"
