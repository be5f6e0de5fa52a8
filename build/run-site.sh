#!/usr/bin/env bash
# Starts the web site on http://127.0.0.1:8080/: installs the web host (mono-fastcgi-server4, nginx-light)
# and PostgreSQL (build/db.sh) where missing, builds the site into site/bin, runs fastcgi-mono-server4 on
# 127.0.0.1:9000 behind nginx, and waits for the first answer (the first request boots the site).
# build/stop-site.sh stops both. The site's log is site/App_Data/Logs/site.log.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)
site="$root/site"
run="$site/obj/run"
export DEBIAN_FRONTEND=noninteractive
# SITE_PORT and FASTCGI_PORT (default 8080 and 9000) let several checkouts run a site each.
port=${SITE_PORT:-8080}
fcgi=${FASTCGI_PORT:-9000}
# The Elasticsearch stand-in (stubs/Elasticsearch), which the search provider and the admin's log list call:
# ES_PORT, by default the site's port + 1120 (8080 -> 9200). It keeps its indexes in $run/elasticsearch, which
# build/stop-site.sh leaves in place, so the search index built once answers after a restart.
es=${ES_PORT:-$((port + 1120))}

missing=()
command -v mono >/dev/null 2>&1 || missing+=(mono-complete)
command -v fastcgi-mono-server4 >/dev/null 2>&1 || missing+=(mono-fastcgi-server4)
command -v nginx >/dev/null 2>&1 || [ -x /usr/sbin/nginx ] || missing+=(nginx-light)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update
  apt-get install -y "${missing[@]}"
fi
if [ -x build/db.sh ]; then
  build/db.sh
fi

dotnet build site/Jalnotec.Site.csproj -nologo -v q
"$root/build/stop-site.sh" >/dev/null 2>&1 || true
mkdir -p "$run" "$site/App_Data/Logs" "$site/config"

# The token server's certificate, made once by the program's own tool (018) as its README says, and
# its password and the token server's address in config/AppSettings.config, which Web.config's
# appSettings reads over its own values.
if [ ! -f "$site/App_Data/insiteidentity.pfx" ]; then
  dotnet build tools/NordeFen/NordeFen.csproj -nologo -v q
  made=$(mktemp -d)
  ln -sfn "$root/stubs/OpenSSL" "$made/OpenSSL"
  (cd "$made" && PATH="$root/stubs/cmd:$PATH" mono "$root/tools/NordeFen/bin/Debug/net48/NordeFen.exe" </dev/null >/dev/null 2>&1)
  mv "$made/insiteidentity.pfx" "$made/JalnotecIdentityPassword.txt" "$site/App_Data/"
  rm -rf "$made"
fi
cat >"$site/config/AppSettings.config" <<XML
<appSettings>
  <add key="IdentityServerCertificatePassword" value="$(cat "$site/App_Data/JalnotecIdentityPassword.txt")" />
  <add key="IdentityServerUrl" value="http://localhost:$port/identity" />
  <add key="ElasticsearchNextServerUrl" value="http://127.0.0.1:$es" />
  <add key="SpireLogsServerUrl" value="http://127.0.0.1:$es" />
</appSettings>
XML

nohup python3 "$root/stubs/Elasticsearch/server.py" "$es" "$run/elasticsearch" >"$run/elasticsearch.log" 2>&1 &
echo $! >"$run/elasticsearch.pid"

cat >"$run/nginx.conf" <<NGINX
daemon on;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $run/nginx-access.log;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$port;
    server_name localhost;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_read_timeout 600s;
    }
  }
}
NGINX

nohup fastcgi-mono-server4 "/applications=/:$site" /socket=tcp:127.0.0.1:$fcgi \
  >"$run/fastcgi.log" 2>&1 &
echo $! >"$run/fastcgi.pid"
/usr/sbin/nginx -c "$run/nginx.conf" -p "$run"

# The first request starts the application and runs the boot; wait for its answer.
for i in $(seq 1 60); do
  code=$(curl -s -o /dev/null -w '%{http_code}' --max-time 600 http://127.0.0.1:$port/ || true)
  case "$code" in 000|502|504) sleep 2 ;; *) break ;; esac
done
echo "Site: http://127.0.0.1:$port/ (GET / answered $code)"
echo "Log: $site/App_Data/Logs/site.log (host: $run/fastcgi.log)"
