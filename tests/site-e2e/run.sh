#!/bin/bash
# End-to-end test of the web site (after `dotnet build RennoNor.sln` or `dotnet test RennoNor.sln`):
# starts it as start.sh does, on a new store in a temporary folder, runs e2e.js in headless Chromium
# (playwright-core, installed by npm into SITE_E2E_NODE_DIR, default /tmp/rennonor-site-e2e-node),
# stops what it started and ends with e2e.js's "N passed, N failed" (exit status 1 when a check failed).
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
node_dir=${SITE_E2E_NODE_DIR:-/tmp/rennonor-site-e2e-node}

if [ ! -f "$root/stubs/CoreServer/bin/Debug/net48/CoreServer.exe" ] || [ ! -f "$root/006_RennoNor/bin/Debug/net48/RennoNor.MitaLix.CoreServerInitialize.exe" ] || [ ! -f "$here/seed/bin/Debug/net48/Seed.exe" ]; then
    dotnet build "$root/stubs/CoreServer/CoreServer.csproj" > /dev/null
    dotnet build "$root/006_RennoNor/RennoNor.MitaLix.CoreServerInitialize.csproj" > /dev/null
    dotnet build "$here/seed/Seed.csproj" > /dev/null
fi
if [ ! -d "$node_dir/node_modules/playwright-core" ]; then
    mkdir -p "$node_dir"
    cp "$here/package.json" "$node_dir/"
    (cd "$node_dir" && npm install --no-audit --no-fund --loglevel=error > /dev/null)
fi

work=$(mktemp -d)
# nginx's workers (nobody) keep large request bodies (the pages' postbacks) in the run folder's temp/.
chmod 755 "$work"
export MONGO_STORE_PATH="$work/store"
export SITE_RUN_DIR="$work/run"
export SITE_PORT=${SITE_PORT:-8090}
# The CoreServer stand-in merges the readings every 10 s instead of every half hour, so that a check sees its readings merged.
export MERGE_PERIOD_SECONDS=10
trap '"$root/start.sh" stop > /dev/null; rm -rf "$work"' EXIT
if ! "$root/start.sh" start > "$work/start.log" 2>&1; then
    cat "$work/start.log"
    echo "FAIL the site starts"
    echo "0 passed, 1 failed"
    exit 1
fi
# After a failed check, nginx's errors (a request that the site did not answer in time, say).
NODE_PATH="$node_dir/node_modules" node "$here/e2e.js" "http://127.0.0.1:$SITE_PORT" || { cat "$SITE_RUN_DIR/log/nginx-error.log"; exit 1; }
