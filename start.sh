#!/bin/bash
# Builds the site in Web/ and serves it at http://127.0.0.1:$PORT/Default.aspx (PORT is 8080 unless
# set): fastcgi-mono-server4 on port PORT+1 behind nginx, both on 127.0.0.1. --no-build skips the build.
set -e
cd "$(dirname "$0")"
[ "$1" = --no-build ] || dotnet build Web/Web.csproj
port=${PORT:-8080}
fastcgi_port=$((port + 1))
run=$(mktemp -d)
sed -e "s|@PORT@|$port|g; s|@FASTCGI@|$fastcgi_port|g; s|@SITE@|$PWD/Web|g; s|@RUN@|$run|g" Web/nginx.conf > "$run/nginx.conf"
# Without the watcher, Mono keeps the site up when ClientDll writes its wrapper into bin/.
MONO_MANAGED_WATCHER=disabled fastcgi-mono-server4 /applications=/:"$PWD/Web/" /socket=tcp:127.0.0.1:$fastcgi_port &
fastcgi=$!
trap 'kill $fastcgi' EXIT
nginx -e "$run/error.log" -c "$run/nginx.conf"
