#!/usr/bin/env bash
# Builds the project and starts the site: the SQL Server stand-in (creating the database from
# db/WebWatchBot.sql on first start), fastcgi-mono-server4 with the site as "/", and nginx on
# 127.0.0.1, with the mail server stand-in that writes the site's mail into $WWB_RUN/mail and the
# monitoring service stand-in that records the site's messages in $WWB_RUN/service-messages.txt.
# Settings (environment): WWB_PORT (8080), WWB_SQL_PORT (14333), WWB_FCGI_PORT (9000), WWB_SMTP_PORT (2525),
# WWB_SERVICE_PORT (2626), WWB_RUN (run/site: database, logs, mail, reports), WWB_DETACH=1 to return
# once the site answers (stop it then with: kill $(cat $WWB_RUN/pids)), WWB_SKIP_BUILD=1 to use the
# last build.
set -eu
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${WWB_PORT:-8080}
SQL_PORT=${WWB_SQL_PORT:-14333}
FCGI_PORT=${WWB_FCGI_PORT:-9000}
SMTP_PORT=${WWB_SMTP_PORT:-2525}
SERVICE_PORT=${WWB_SERVICE_PORT:-2626}
RUN=$(mkdir -p "${WWB_RUN:-run/site}" && cd "${WWB_RUN:-run/site}" && pwd)

if [ "${WWB_SKIP_BUILD:-0}" != 1 ]; then
    dotnet build WebWatchBot.slnx -nologo -v q > "$RUN/build.log" 2>&1 || { grep error "$RUN/build.log" | sort -u; exit 1; }
fi
if [ -f "$RUN/pids" ]; then kill $(cat "$RUN/pids") 2> /dev/null || true; rm -f "$RUN/pids"; fi
mkdir -p "$RUN/data" "$RUN/reports" "$RUN/mail" "$RUN/nginx-tmp"

# The site, served from a tree of links to Web/ with its own Web.config for these settings.
rm -rf "$RUN/web" && mkdir -p "$RUN/web" && cp -rs "$ROOT/Web/." "$RUN/web/" && rm "$RUN/web/Web.config"
sed -e "s|127.0.0.1,14333|127.0.0.1,$SQL_PORT|" -e "s|port=\"2525\"|port=\"$SMTP_PORT\"|" \
    -e "s|\"ServicePort\" value=\"2626\"|\"ServicePort\" value=\"$SERVICE_PORT\"|" Web/Web.config > "$RUN/web/Web.config"

# Registry values the code reads (Mono keeps HKLM under /etc/mono/registry).
for key in software/wow6432node/miratec/webwatchbot/8.0/general software/miratec/webwatchbot/6.0/general; do
    mkdir -p "/etc/mono/registry/LocalMachine/$key"
    sed "s|@RUN@|$RUN|g" conf/registry/general.xml > "/etc/mono/registry/LocalMachine/$key/values.xml"
done

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$SQL_PORT" "$RUN/WebWatchBot.db" "$ROOT/db/WebWatchBot.sql" > "$RUN/sqlserver.log" 2>&1 &
echo $! >> "$RUN/pids"
for i in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$SQL_PORT) 2> /dev/null && break; sleep 0.1; done
dotnet stubs/MailServer/bin/Debug/net10.0/MailServer.dll "$SMTP_PORT" "$RUN/mail" > "$RUN/mailserver.log" 2>&1 &
echo $! >> "$RUN/pids"
dotnet stubs/MonitorService/bin/Debug/net10.0/MonitorService.dll "$SERVICE_PORT" "$RUN/service-messages.txt" > "$RUN/monitorservice.log" 2>&1 &
echo $! >> "$RUN/pids"
fastcgi-mono-server4 /applications=/:"$RUN/web" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
echo $! >> "$RUN/pids"
sed -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" conf/nginx.conf > "$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf" -e "$RUN/nginx-error.log" &
echo $! >> "$RUN/pids"

for i in $(seq 1 120); do
    curl -sf -o /dev/null "http://127.0.0.1:$PORT/Login.aspx" && break
    sleep 1
done
echo "WebWatchBot Online: http://127.0.0.1:$PORT/  (log in as admin, password admin)"
if [ "${WWB_DETACH:-0}" != 1 ]; then
    trap 'kill $(cat "$RUN/pids") 2> /dev/null; rm -f "$RUN/pids"' EXIT INT TERM
    wait
fi
