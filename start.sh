#!/usr/bin/env bash
# Builds, then starts the drug database stand-in (stubs/DrugDb), fastcgi-mono-server4 with the site
# and nginx in front of it at http://127.0.0.1:8080/. Ctrl-C or TERM stops all three.
set -e
cd "$(dirname "$0")"
dotnet build DrugSearch.slnx
run=$(mktemp -d)
trap 'kill $pids 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
mono stubs/DrugDb/bin/Debug/net48/DrugDb.exe & pids=$!
fastcgi-mono-server4 /applications=/:"$PWD"/src/MvcApp/ /socket=tcp:127.0.0.1:9000 & pids="$pids $!"
nginx -e stderr -p "$run/" -c "$PWD/conf/nginx.conf" & pids="$pids $!"
echo "The site is at http://127.0.0.1:8080/"
# When one of the three ends, the others are stopped too.
wait -n
