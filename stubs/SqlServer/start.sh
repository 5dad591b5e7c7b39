#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server (stubs/SqlServer): starts PostgreSQL (scratch data directory, 127.0.0.1
# only, trust auth), recreates the databases master, DEMO (Subiekt company database) and Archiwum (no Subiekt
# marker), loads builtins.sql, the host SQL and the project's SQL, (re)starts the TDS listener on
# 127.0.0.1:$PL3_SQL_PORT and writes the host's Subiekt.xml. Safe to run again: the data starts afresh.
# Env: PL3_PGDATA (/tmp/pl3-pgdata), PL3_PG_PORT (54329), PL3_SQL_PORT (14330), PL3_FIRMA (Firma Demo).
# Listener pid/log: /tmp/pl3-listener.pid|.log (other ports: /tmp/pl3-listener-<port>.pid|.log).
set -u
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
ROOT="$(cd "$HERE/../.." && pwd)"
PGDATA="${PL3_PGDATA:-/tmp/pl3-pgdata}"
PGPORT="${PL3_PG_PORT:-54329}"
SQLPORT="${PL3_SQL_PORT:-14330}"
FIRMA="${PL3_FIRMA:-Firma Demo}"
PGBIN="${PL3_PGBIN:-/usr/lib/postgresql/15/bin}"
SUFFIX=""; [ "$SQLPORT" = 14330 ] || SUFFIX="-$SQLPORT"
PIDFILE="/tmp/pl3-listener$SUFFIX.pid"
LOG="/tmp/pl3-listener$SUFFIX.log"
DLL="$HERE/bin/Release/net10.0/SqlServer.dll"
FAILED=0

as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
psql_db() { PGOPTIONS="-c client_min_messages=warning" "$PGBIN/psql" -X -q -h 127.0.0.1 -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -d "$1" "${@:2}"; }
load() { echo "  $2 <- ${1#$ROOT/}"; psql_db "$2" -f "$1" >/dev/null || { echo "ERROR loading $1 into $2" >&2; FAILED=1; }; }

# 1. PostgreSQL
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
    if [ ! -f "$PGDATA/PG_VERSION" ]; then
        mkdir -p "$PGDATA"
        [ "$(id -u)" = 0 ] && chown postgres:postgres "$PGDATA"
        as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null || exit 1
    fi
    as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w \
        -o "-p $PGPORT -c listen_addresses=127.0.0.1 -k /tmp" start >/dev/null || { echo "PostgreSQL did not start" >&2; exit 1; }
fi
echo "PostgreSQL on 127.0.0.1:$PGPORT ($PGDATA)"

# 2. Databases, afresh each time
load "$HERE/builtins.sql" postgres
for db in master DEMO Archiwum; do
    psql_db postgres -c "DROP DATABASE IF EXISTS \"$db\" WITH (FORCE)" -c "CREATE DATABASE \"$db\"" || exit 1
    load "$HERE/builtins.sql" "$db"
done
for f in "$HERE"/host*.sql; do
    [ -e "$f" ] || continue
    name="$(basename "$f" .sql)"; name="${name#host}"; name="${name#_}"
    case "$name" in master|Archiwum) load "$f" "$name" ;; *) load "$f" DEMO ;; esac
done
echo "INSERT INTO extendedproperties (name, value) VALUES ('inspdm', 'true'), ('nazwa', :'firma');" \
    | psql_db DEMO -v firma="$FIRMA" || FAILED=1
for f in $(ls "$ROOT"/src/ProgramLojalnosciowy3/Sql/*.sql 2>/dev/null | LC_ALL=C sort); do load "$f" DEMO; done

# 3. The TDS listener
if [ ! -f "$DLL" ] || [ -n "$(find "$HERE" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$DLL")" ]; then
    (cd "$HERE" && dotnet build -c Release -nologo -v q >/tmp/pl3-listener-build.log 2>&1) \
        || { echo "listener build failed, see /tmp/pl3-listener-build.log" >&2; exit 1; }
fi
if [ -f "$PIDFILE" ] && grep -q SqlServer.dll "/proc/$(cat "$PIDFILE")/cmdline" 2>/dev/null; then
    kill "$(cat "$PIDFILE")"; sleep 0.5
fi
nohup dotnet "$DLL" "$SQLPORT" "Host=127.0.0.1;Port=$PGPORT;Username=postgres" >"$LOG" 2>&1 &
echo $! >"$PIDFILE"
for i in $(seq 1 150); do
    (exec 3<>"/dev/tcp/127.0.0.1/$SQLPORT") 2>/dev/null && break
    [ "$i" = 150 ] && { echo "listener does not answer on $SQLPORT, see $LOG" >&2; exit 1; }
    sleep 0.2
done
echo "SQL Server stand-in on 127.0.0.1,$SQLPORT (pid $(cat "$PIDFILE"), log $LOG)"

# 4. The host's Subiekt.xml where Frm_Start2 looks (CommonApplicationData is /usr/share under Mono;
#    MONO_IOMAP=all maps the code's backslashes there).
XMLDIR="/usr/share/InsERT/InsERT GT"
if mkdir -p "$XMLDIR" 2>/dev/null && [ -w "$XMLDIR" ]; then
    printf '<?xml version="1.0" encoding="utf-8"?>\n<Subiekt><sql_server>127.0.0.1,%s</sql_server><auth_mode>SQL</auth_mode></Subiekt>\n' \
        "$SQLPORT" >"$XMLDIR/Subiekt.xml"
    echo "wrote $XMLDIR/Subiekt.xml"
else
    echo "cannot write $XMLDIR/Subiekt.xml (run as root)" >&2; FAILED=1
fi
exit $FAILED
