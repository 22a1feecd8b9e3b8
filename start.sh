#!/usr/bin/env bash
# Serves a site folder (default src) on 127.0.0.1:$PORT (default 8080): Mono's ASP.NET behind nginx.
site=$(cd "${1:-$(dirname "$0")/src}" && pwd) || exit 1
port=${PORT:-8080}
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
pid nginx.pid;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -p "$run" -e stderr -c nginx.conf -g 'daemon off;' &
wait
