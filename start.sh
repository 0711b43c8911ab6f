#!/usr/bin/env bash
# Starts one program on this machine: builds it, then serves its site root with fastcgi-mono-server4 behind nginx
# on 127.0.0.1 (xsp4 does not start on Debian 12's Mono). Stop everything with: ./start.sh stop
# Every program first gets the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:${SQLPORT:-14330}; on a new data folder
# (SQLDATA, default run/sqldata) it loads Database/ for the current Persian year; then the portal's own database update
# job (WebKart's Config.AutoUpdate) runs in the portal's site through tools/SiteJob.
# usage: ./start.sh portallogin|winkartservice|webkart|api|sqlserver
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD run=$PWD/run
export MONO_IOMAP=all
sqlserver() {
  local data=${SQLDATA:-$run/sqldata} dll=$top/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll
  (exec 3<>/dev/tcp/127.0.0.1/${SQLPORT:-14330}) 2>/dev/null && return 0
  dotnet build "$top/stubs/SqlServer" -nologo -v q >/dev/null
  if [ ! -d "$data" ]; then
    local year; year=$(csharp -e 'print(new System.Globalization.PersianCalendar().GetYear(System.DateTime.Now));')
    dotnet "$dll" --data "$data" --exit --var DBNAME=WinKart --var YEAR="$year" --var WINREST=WinRest \
      $(for f in main year pics log winrest; do echo --script "$top/Database/$f.sql"; done)
  fi
  dotnet "$dll" --port ${SQLPORT:-14330} --data "$data" >"$run/sqlserver.log" 2>&1 &
  echo $! > "$run/sqlserver.pid"
  for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/${SQLPORT:-14330}) 2>/dev/null && return 0; sleep 0.2; done
  echo "SQL Server stand-in did not start: see $run/sqlserver.log" >&2; return 1
}
mkdir -p "$run"
case "${1:-}" in
  sqlserver) sqlserver; echo "sqlserver: 127.0.0.1,${SQLPORT:-14330} (data in ${SQLDATA:-$run/sqldata})"; exit 0 ;;
  portallogin)    part=002_BrirariaPortalLogin port=8082 page=LoginService.asmx ;;
  webkart)        part=007_WebKart port=8087 page=brirariaLogin.aspx ;;
  api)            part=008_WebKartApi port=8088 page= ;;
  winkartservice) part=010_WinKartWebServiceInfrastructure port=8090 page=WinKartService.asmx ;;
  stop) for p in "$run"/*.pid; do [ -e "$p" ] && kill "$(cat "$p")" 2>/dev/null; rm -f "$p"; done; exit 0 ;;
  *) sed -n '2,5p' "$0"; exit 2 ;;
esac
sqlserver
dotnet build "$part" -nologo -v q
dotnet build 007_WebKart -nologo -v q >/dev/null && dotnet build tools/SiteJob -nologo -v q >/dev/null
mono tools/SiteJob/bin/Debug/net48/SiteJob.exe 007_WebKart/src "WebKart.Config, WebKart" AutoUpdate >/dev/null
site=$top/$part/src
fport=$((port + 1000))
fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:$fport >"$run/$1-fastcgi.log" 2>&1 &
echo $! > "$run/$1-fastcgi.pid"
cat > "$run/$1-nginx.conf" <<CONF
daemon off; pid $run/$1-nginx.nginxpid; error_log $run/$1-nginx.log;
events {}
http {
  access_log off; client_body_temp_path $run/tmp-$1; fastcgi_temp_path $run/tmp-$1; proxy_temp_path $run/tmp-$1;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$port; root $site;
    ${page:+location = / { rewrite ^ /$page last; \}}
    location / { fastcgi_pass 127.0.0.1:$fport; include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO ""; }
  }
}
CONF
nginx -c "$run/$1-nginx.conf" >"$run/$1-nginx.out" 2>&1 &
echo $! > "$run/$1-nginx.pid"
echo "$1: http://127.0.0.1:$port/$page"
