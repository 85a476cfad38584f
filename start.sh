#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:8080/ until stopped (Ctrl-C).
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
FASTCGI=$!
trap 'kill $FASTCGI $NGINX 2>/dev/null' EXIT
trap exit INT TERM
nginx -p "$PWD" -c nginx.conf &
NGINX=$!
wait $NGINX
