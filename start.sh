#!/usr/bin/env bash
# Starts the site in the foreground on 127.0.0.1:${1:-8080}: fastcgi-mono-server4 behind nginx.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
cd "$root"
if [ ! -f bin/BackEnd.dll ] || [ -n "$(find UltimateAjaxCS UltimateAjaxVB stubs -name '*.cs' -newer bin/BackEnd.dll)" ]; then
  dotnet build BackEnd.csproj -v q -nologo
fi
run=$(mktemp -d)
sed -e "s|PORT|$port|g" -e "s|RUN|$run|g" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$root" /socket=unix:"$run/mono.sock" &
mono=$!
nginx=
trap 'kill $mono $nginx 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
nginx -e stderr -p "$run" -c "$run/nginx.conf" &
nginx=$!
echo "Serving $root on http://127.0.0.1:$port/"
wait $nginx
