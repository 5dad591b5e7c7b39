#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server (stubs/SqlServer): stops the TDS listener and the scratch PostgreSQL.
PGDATA="${PL3_PGDATA:-/tmp/pl3-pgdata}"
PGBIN="${PL3_PGBIN:-/usr/lib/postgresql/15/bin}"
SQLPORT="${PL3_SQL_PORT:-14330}"; PIDFILE=/tmp/pl3-listener.pid; [ "$SQLPORT" = 14330 ] || PIDFILE="/tmp/pl3-listener-$SQLPORT.pid"
if [ -f "$PIDFILE" ] && grep -q SqlServer.dll "/proc/$(cat "$PIDFILE")/cmdline" 2>/dev/null; then
    kill "$(cat "$PIDFILE")"
fi
rm -f "$PIDFILE"
if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop; else "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop; fi
