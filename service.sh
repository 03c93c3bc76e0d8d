#!/usr/bin/env bash
# ./service.sh start | stop | test
#   start: builds the site, brings up PostgreSQL (database and schema made when missing), the SMTP
#          stand-in, fastcgi-mono-server4 and nginx, and prints the service's URL
#   stop:  stops what start started
#   test:  start, run the tests, stop
set -e
cd "$(dirname "$0")"
run=$PWD/.run
url=http://127.0.0.1:8080/InventoryService.svc

stop() {
    for name in nginx fastcgi smtp postgres; do
        [ -f "$run/$name.pid" ] && kill "$(cat "$run/$name.pid")" 2>/dev/null || true
        rm -f "$run/$name.pid"
    done
}

psql_admin() {
    su postgres -c "psql -v ON_ERROR_STOP=1 -tAc \"$1\""
}

start() {
    stop
    mkdir -p "$run"
    dotnet build src/InventoryServiceFinal -nologo -v q
    if ! pg_ctlcluster 15 main status >/dev/null; then
        pg_ctlcluster 15 main start
        head -1 /var/lib/postgresql/15/main/postmaster.pid > "$run/postgres.pid"
    fi
    [ -n "$(psql_admin "SELECT 1 FROM pg_roles WHERE rolname = 'promostandard'")" ] ||
        psql_admin "CREATE ROLE promostandard LOGIN PASSWORD 'promostandard'"
    if [ -z "$(psql_admin "SELECT 1 FROM pg_database WHERE datname = 'promostandard'")" ]; then
        su postgres -c "createdb -O promostandard promostandard"
        PGPASSWORD=promostandard psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U promostandard -d promostandard \
            -f src/InventoryServiceFinal/App_Data/schema.sql
    fi
    # the mail server's stand-in; the error report's stack trace lines are longer than SMTP's 1000
    /usr/bin/python3 -c 'import sys, aiosmtpd.main, aiosmtpd.smtp
aiosmtpd.smtp.SMTP.line_length_limit = 1 << 20
aiosmtpd.main.main(sys.argv[1:])' -n -l 127.0.0.1:587 -c aiosmtpd.handlers.Mailbox "$run/maildir" > "$run/smtp.log" 2>&1 &
    echo $! > "$run/smtp.pid"
    fastcgi-mono-server4 --socket=tcp:127.0.0.1:9000 --applications=/:"$PWD/src/InventoryServiceFinal" > "$run/fastcgi.log" 2>&1 &
    echo $! > "$run/fastcgi.pid"
    nginx -p "$PWD" -c stubs/nginx.conf
    for i in $(seq 120); do
        curl -sf -o /dev/null "$url?wsdl" && { echo "$url"; return; }
        sleep 1
    done
    echo "the service did not answer at $url; see $run/fastcgi.log" >&2
    return 1
}

case "$1" in
    start) start ;;
    stop) stop ;;
    test)
        start
        trap stop EXIT
        dotnet test tests/InventoryService.Tests -nologo ;;
    *) echo "usage: $0 start|stop|test" >&2; exit 2 ;;
esac
