#!/bin/bash
# Serves the WebForms site (this folder's src/, built by its csproj into src/bin) on 127.0.0.1 through
# Debian's nginx and fastcgi-mono-server4, in place of IIS.
#   start-site.sh [start]   starts both (nginx on SITE_PORT, default 8090; mono on SITE_FASTCGI_PORT, default 9090)
#   start-site.sh stop      ends both by the pids kept in the run folder
# The run folder (SITE_RUN_DIR, default /tmp/rennonor-site) holds the generated nginx.conf, the pids,
# nginx's temporary folders and the logs.
set -e
here=$(cd "$(dirname "$0")" && pwd)
webroot="$here/src"
port=${SITE_PORT:-8090}
fcgiport=${SITE_FASTCGI_PORT:-9090}
run=${SITE_RUN_DIR:-/tmp/rennonor-site}
# More thread-pool workers from the start than Mono's one a core (see start.sh).
export MONO_THREADS_PER_CPU=${MONO_THREADS_PER_CPU:-50}

# Ends the process of a pid file and waits (up to 10 s) until it is gone, so its port is free again.
stop_pid()
{
    if [ -f "$run/$1.pid" ]; then
        pid=$(cat "$run/$1.pid")
        kill "$pid" 2>/dev/null || true
        for i in $(seq 1 20); do
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.5
        done
        rm -f "$run/$1.pid"
    fi
}

case "${1:-start}" in
stop)
    stop_pid nginx
    stop_pid fastcgi
    echo "site stopped"
    ;;
start)
    if [ ! -f "$webroot/bin/RennoNor.MitaLix.CoreServerWeb.dll" ]; then
        echo "build first: dotnet build $here/RennoNor.MitaLix.CoreServerWeb.csproj" >&2
        exit 1
    fi
    mkdir -p "$run/temp" "$run/log"
    cat > "$run/nginx.conf" <<EOF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/log/nginx-error.log;
events { worker_connections 256; }
http {
    include /etc/nginx/mime.types;
    access_log $run/log/nginx-access.log;
    client_body_temp_path $run/temp/body;
    fastcgi_temp_path $run/temp/fastcgi;
    proxy_temp_path $run/temp/proxy;
    scgi_temp_path $run/temp/scgi;
    uwsgi_temp_path $run/temp/uwsgi;
    client_max_body_size 100m;
    server {
        listen 127.0.0.1:$port;
        root $webroot;
        index Default.aspx;
        location / {
            fastcgi_pass 127.0.0.1:$fcgiport;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
EOF
    # TMPDIR keeps ASP.NET's compiled pages in the run folder, apart from other instances.
    TMPDIR="$run/temp" nohup fastcgi-mono-server4 /applications=/:"$webroot" /socket=tcp:127.0.0.1:"$fcgiport" \
        /logfile="$run/log/fastcgi.log" /loglevels=Standard < /dev/null > "$run/log/fastcgi.out" 2>&1 &
    echo $! > "$run/fastcgi.pid"
    nginx -e "$run/log/nginx-error.log" -p "$run" -c "$run/nginx.conf"
    # The first request compiles the markup; wait until mono answers on its port.
    for i in $(seq 1 60); do
        if (exec 3<>/dev/tcp/127.0.0.1/"$fcgiport") 2>/dev/null; then
            break
        fi
        sleep 0.5
    done
    echo "site: http://127.0.0.1:$port/UserLogin.aspx (run folder $run)"
    ;;
*)
    echo "usage: $0 [start|stop]" >&2
    exit 2
    ;;
esac
