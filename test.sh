#!/usr/bin/env bash
# Builds and starts what start.sh starts, waits until the site and the stand-in answer, runs the
# tests, stops what it started and exits with the tests' code.
cd "$(dirname "$0")"
./start.sh & start=$!
for i in $(seq 150); do
    curl -sf -o /dev/null http://127.0.0.1:8080/ && curl -s -o /dev/null http://127.0.0.1:33222/ && break
    kill -0 $start 2>/dev/null || exit 1
    sleep 2
done
dotnet test tests --no-build; code=$?
kill $start; wait $start
exit $code
