#!/usr/bin/env bash
# Starts the program: PostgreSQL with the schema, fastcgi-mono-server4 serving web/, and nginx on
# 127.0.0.1:$PORT (8080 unless set) in front of it; then prints the export's address.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$PWD
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
run=/tmp/tiposotdestinos-run
mkdir -p "$run"

service postgresql start >/dev/null
until su postgres -c "pg_isready -q"; do sleep 1; done
su postgres -c "psql -qAtc \"SELECT 1 FROM pg_roles WHERE rolname = 'tiposot'\"" | grep -q 1 \
  || su postgres -c "psql -qc \"CREATE ROLE tiposot LOGIN PASSWORD 'tiposot'\""
su postgres -c "psql -qAtc \"SELECT 1 FROM pg_database WHERE datname = 'tiposotdestinos'\"" | grep -q 1 \
  || su postgres -c "createdb -O tiposot tiposotdestinos"
PGPASSWORD=tiposot PGOPTIONS="-c client_min_messages=warning" psql -q -h 127.0.0.1 -U tiposot -d tiposotdestinos -f src/schema.sql

[ -f web/bin/TiposOTDestinos.dll ] || dotnet build TiposOTDestinos.csproj

stop() {
  [ -f "$1" ] && kill "$(cat "$1")" 2>/dev/null || return 0
  while kill -0 "$(cat "$1" 2>/dev/null)" 2>/dev/null; do sleep 0.2; done
}
stop "$run/nginx.pid"
stop "$run/fastcgi.pid"
fastcgi-mono-server4 --applications=/:"$root/web" --socket=tcp:127.0.0.1:"$FCGI_PORT" \
  --logfile="$run/fastcgi.log" --loglevels=Standard >"$run/fastcgi.out" 2>&1 &
echo $! >"$run/fastcgi.pid"
cat >"$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/body;
  proxy_temp_path $run/proxy;
  fastcgi_temp_path $run/fastcgi;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $root/web;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
nginx -c "$run/nginx.conf"

url="http://127.0.0.1:$PORT/tiposotdestinoswwexportcsv.aspx"
for _ in $(seq 60); do
  case "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/")" in 000|502) sleep 1 ;; *) break ;; esac
done
echo "The export answers at $url"
