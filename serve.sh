#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (8080 when unset): fastcgi-mono-server4 on
# 127.0.0.1:$FASTCGI_PORT (PORT + 1 when unset) behind nginx. Ctrl-C, or the end of this script, stops both.
set -eu
cd "$(dirname "$0")"
make -s
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1))}
run=$(mktemp -d)
chmod 755 "$run"
sed -e "s|@RUN@|$run|g; s|@ROOT@|$PWD/src|; s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|" conf/nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
fastcgi=$!
nginx -c "$run/nginx.conf" -p "$run" &
web=$!
trap 'kill $fastcgi $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/ (Ctrl-C stops)"
wait -n
