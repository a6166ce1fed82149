#!/bin/bash
# Starts the web site with what it needs, after `dotnet build RennoNor.sln`:
#   1. the store (MONGO_STORE_PATH, default <temp>/mongo-store): the initialiser's INIT when it holds no VeldeTia database yet
#      (this creates the admin/admin account);
#   2. the CoreServer stand-in (stubs/CoreServer), serving the site's two contracts on 127.0.0.1:8735;
#   3. the site: nginx + fastcgi-mono-server4 (007_RennoNorMitaLixCoreServerWeb/start-site.sh) on 127.0.0.1:SITE_PORT (8090).
# `start.sh stop` ends the site and the CoreServer stand-in by their pids. The pids and logs are in SITE_RUN_DIR
# (default /tmp/rennonor-site).
set -e
root=$(cd "$(dirname "$0")" && pwd)
export SITE_RUN_DIR=${SITE_RUN_DIR:-/tmp/rennonor-site}
run=$SITE_RUN_DIR
export MONGO_STORE_PATH=${MONGO_STORE_PATH:-${TMPDIR:-/tmp}/mongo-store}
# Mono's thread pool starts with one worker a core and adds more only slowly; the CoreServer stand-in and the site
# block a worker on every service call and session wait, so on a small machine requests waited for a worker.
export MONO_THREADS_PER_CPU=${MONO_THREADS_PER_CPU:-50}
core="$root/stubs/CoreServer/bin/Debug/net48"
init="$root/006_RennoNor/bin/Debug/net48"

case "${1:-start}" in
stop)
    "$root/007_RennoNorMitaLixCoreServerWeb/start-site.sh" stop
    if [ -f "$run/coreserver.pid" ]; then
        pid=$(cat "$run/coreserver.pid")
        kill "$pid" 2>/dev/null || true
        for i in $(seq 1 20); do
            kill -0 "$pid" 2>/dev/null || break
            sleep 0.5
        done
        rm -f "$run/coreserver.pid"
        echo "CoreServer stand-in stopped"
    fi
    ;;
start)
    for f in "$core/CoreServer.exe" "$init/RennoNor.MitaLix.CoreServerInitialize.exe"; do
        if [ ! -f "$f" ]; then
            echo "missing $f: run dotnet build RennoNor.sln first" >&2
            exit 1
        fi
    done
    mkdir -p "$run/log" "$MONGO_STORE_PATH"
    if [ ! -f "$MONGO_STORE_PATH/VeldeTia.sqlite" ]; then
        code=$(cd "$init" && mono RennoNor.MitaLix.CoreServerInitialize.exe -a INIT < /dev/null | tail -n 1)
        if [ "$code" != "1" ]; then
            echo "the initialiser's INIT failed (code $code)" >&2
            exit 1
        fi
        echo "store initialised: $MONGO_STORE_PATH"
    fi
    (cd "$core" && exec nohup mono CoreServer.exe < /dev/null > "$run/log/coreserver.log" 2>&1) &
    echo $! > "$run/coreserver.pid"
    for i in $(seq 1 120); do
        if (exec 3<>/dev/tcp/127.0.0.1/8735) 2>/dev/null; then
            break
        fi
        if ! kill -0 "$(cat "$run/coreserver.pid")" 2>/dev/null; then
            echo "the CoreServer stand-in ended, see $run/log/coreserver.log" >&2
            exit 1
        fi
        sleep 0.5
    done
    echo "CoreServer stand-in: http://127.0.0.1:8735/CoreServer/ (store $MONGO_STORE_PATH)"
    "$root/007_RennoNorMitaLixCoreServerWeb/start-site.sh" start
    ;;
*)
    echo "usage: $0 [start|stop]" >&2
    exit 2
    ;;
esac
