#!/usr/bin/env bash
# Builds and serves the "ele" module on this machine: MariaDB (database loaded from db/), the SQL
# Server stand-in of stubs/tds, fastcgi-mono-server4 and nginx, all on 127.0.0.1.
#   ./run.sh start   serves the module until Ctrl-C
#   ./run.sh test    serves it, runs the tests of tests/, and stops
# Data, logs and pids go to .run/; only the processes started here are stopped, by pid.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD RUN=$PWD/.run
DB_PORT=13306 TDS_PORT=14330 FCGI_PORT=9100 WEB_PORT=${WEB_PORT:-8080}   # TDS_PORT: G_DatosBD of Web.config
PIDS=()

stop() {
    for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done
    for pid in "${PIDS[@]}"; do wait "$pid" 2>/dev/null || true; done
}
trap stop EXIT
trap "exit 130" INT TERM

wait_port() { # port name
    for _ in $(seq 1 120); do (echo >"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0; sleep 0.5; done
    echo "$2 did not start; see $RUN/*.log" >&2; exit 1
}

start() {
    for port in $DB_PORT $TDS_PORT $FCGI_PORT $WEB_PORT; do
        if (echo >"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "port $port is in use" >&2; exit 1; fi
    done
    mkdir -p "$RUN"
    dotnet build ele.csproj -nologo -v q
    dotnet build stubs/tds/TdsServer.csproj -nologo -v q

    [ -d "$RUN/mariadb/mysql" ] || mariadb-install-db --datadir="$RUN/mariadb" --user=root >"$RUN/mariadb-install.log"
    mariadbd --no-defaults --datadir="$RUN/mariadb" --socket="$RUN/mariadb.sock" --port=$DB_PORT \
        --bind-address=127.0.0.1 --user=root --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.log" &
    PIDS+=($!)
    wait_port $DB_PORT MariaDB
    for f in db/*.sql; do mariadb --socket="$RUN/mariadb.sock" -uroot --default-character-set=utf8mb4 <"$f"; done

    dotnet stubs/tds/bin/Debug/net10.0/TdsServer.dll $TDS_PORT \
        "Server=127.0.0.1;Port=$DB_PORT;User ID=ele;Password=ele" >"$RUN/tds.log" 2>&1 &
    PIDS+=($!)
    wait_port $TDS_PORT "SQL Server stand-in"

    MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FCGI_PORT \
        >"$RUN/fastcgi.log" 2>&1 &
    PIDS+=($!)
    wait_port $FCGI_PORT fastcgi-mono-server4

    mkdir -p "$RUN/nginx"
    cat >"$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN/nginx/body;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    proxy_temp_path $RUN/nginx/proxy;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    client_max_body_size 8m;
    server {
        listen 127.0.0.1:$WEB_PORT;
        root $ROOT;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    nginx -c "$RUN/nginx.conf" -p "$RUN/nginx" &
    PIDS+=($!)
    wait_port $WEB_PORT nginx
    echo "Sign in at http://127.0.0.1:$WEB_PORT/quarimex_k_inisal.aspx"
}

case "${1:-}" in
    start) start; echo "Ctrl-C stops it."; wait ;;
    test)  start; ELE_URL="http://127.0.0.1:$WEB_PORT" ELE_DB_SOCKET="$RUN/mariadb.sock" dotnet test tests/ele.Tests.csproj -nologo ;;
    *)     echo "usage: $0 start|test" >&2; exit 2 ;;
esac
