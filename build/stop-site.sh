#!/usr/bin/env bash
# Stops what build/run-site.sh started: nginx, fastcgi-mono-server4 and the Elasticsearch stand-in, by the ids it wrote down.
cd "$(dirname "$0")/.."
run=site/obj/run
if [ -f "$run/nginx.pid" ]; then
  kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
  rm -f "$run/nginx.pid"
fi
if [ -f "$run/fastcgi.pid" ]; then
  pid=$(cat "$run/fastcgi.pid")
  kill "$pid" 2>/dev/null || true
  for i in $(seq 1 10); do kill -0 "$pid" 2>/dev/null || break; sleep 1; done
  kill -9 "$pid" 2>/dev/null || true
  rm -f "$run/fastcgi.pid"
fi
if [ -f "$run/elasticsearch.pid" ]; then
  kill "$(cat "$run/elasticsearch.pid")" 2>/dev/null || true
  rm -f "$run/elasticsearch.pid"
fi
echo "Site stopped"
