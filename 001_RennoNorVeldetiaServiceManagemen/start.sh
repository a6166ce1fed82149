#!/bin/sh
# Starts the Service Management Tool on this machine: builds it and the programs it
# drives, lays out (once) an install root, the service table of the Service Control Manager
# stand-in and the tool's settings, then runs the tool (under Xvfb when no display is set).
# Everything it keeps lives under $DVIEW_STATE (default ~/.dview):
#   db/        the database store (MONGO_STORE_PATH)
#   services/  services.xml, the services' output logs and w3svc.sh (SERVICE_TABLE_PATH)
#   tasks/     the scheduled tasks (TASKSCHEDULER_PATH)
#   root/      the install root (DVIEW_ROOT): Core/ (the CoreServer stand-in's config, program and
#              logs under the Core Server's file names) and License Agent/ (the licence agent)
#   log/       mongod.log
#   backup/    the database backups
#   smtConfig.json  the tool's settings (linked from beside the program)
set -e
here=$(cd "$(dirname "$0")" && pwd)
repo=$(dirname "$here")
state=${DVIEW_STATE:-$HOME/.dview}
export MONGO_STORE_PATH="${MONGO_STORE_PATH:-$state/db}"
export SERVICE_TABLE_PATH="${SERVICE_TABLE_PATH:-$state/services}"
export TASKSCHEDULER_PATH="${TASKSCHEDULER_PATH:-$state/tasks}"
export DVIEW_ROOT="${DVIEW_ROOT:-$state/root}"
mkdir -p "$MONGO_STORE_PATH" "$SERVICE_TABLE_PATH" "$TASKSCHEDULER_PATH" "$DVIEW_ROOT" "$state/log" "$state/backup"

build() {
    [ -f "$1" ] && dotnet build "$1" -v q -nologo >/dev/null && echo "built $1"
}
build "$here/RennoNor.Veldetia.ServiceManagementTool.csproj"
for tool in mongod mongodump mongorestore; do
    build "$repo/stubs/MongoTools/$tool/$tool.csproj"
done
build "$repo/008_RennoNorVeldeTiaLicenseAgent/RennoNor.VeldeTia.LicenseAgent.csproj" || true
build "$repo/stubs/CoreServer/CoreServer.csproj" || true
build "$repo/007_RennoNorMitaLixCoreServerWeb/RennoNor.MitaLix.CoreServerWeb.csproj" || true
build "$repo/006_RennoNor/RennoNor.MitaLix.CoreServerInitialize.csproj" || true

tools="$repo/stubs/MongoTools/bin/Debug/net48"
agent="$repo/008_RennoNorVeldeTiaLicenseAgent/bin/Debug/net48"
core="$repo/stubs/CoreServer/bin/Debug/net48"
web="$repo/007_RennoNorMitaLixCoreServerWeb/start-site.sh"
init="$repo/006_RennoNor/bin/Debug/net48"
exe="$here/bin/Debug/net48/RennoNor.Veldetia.ServiceManagementTool.exe"

# A new store first gets the product's database from the initialiser, as the installer did.
if [ ! -f "$MONGO_STORE_PATH/VeldeTia.sqlite" ] && [ -f "$init/RennoNor.MitaLix.CoreServerInitialize.exe" ]; then
    (cd "$init" && mono RennoNor.MitaLix.CoreServerInitialize.exe -a INIT < /dev/null > "$state/log/initialise.log" 2>&1) \
        || echo "the initialiser failed, see $state/log/initialise.log" >&2
fi

# The install root the tool searches. Core/ shows the CoreServer stand-in under the Core Server's
# file names (the tool edits the stand-in's config through the link); License Agent/ is the
# licence agent's own folder.
if [ -f "$core/CoreServer.exe" ] && [ ! -e "$DVIEW_ROOT/Core" ]; then
    mkdir -p "$DVIEW_ROOT/Core" "$core/log"
    ln -s "$core/CoreServer.exe.config" "$DVIEW_ROOT/Core/RennoNor.Veldetia.CoreServer.exe.config"
    ln -s "$core/CoreServer.exe" "$DVIEW_ROOT/Core/RennoNor.Veldetia.CoreServer.exe"
    ln -s "$core/log" "$DVIEW_ROOT/Core/log"
    ln -s "$core/../Core/EventIntervalSetting.xml" "$DVIEW_ROOT/Core/EventIntervalSetting.xml"
fi
if [ -d "$agent" ] && [ ! -e "$DVIEW_ROOT/License Agent" ]; then
    ln -s "$agent" "$DVIEW_ROOT/License Agent"
fi

# IIS (W3SVC) is the site under nginx and fastcgi-mono-server4: started, then held in the
# foreground until the service is stopped.
printf '#!/bin/sh\ntrap '"'"'"%s" stop; exit 0'"'"' TERM INT\n"%s" start\nwhile :; do sleep 1; done\n' "$web" "$web" > "$SERVICE_TABLE_PATH/w3svc.sh"

# The installed services (the probe servers are no part of this project: not installed).
if [ ! -f "$SERVICE_TABLE_PATH/services.xml" ]; then
    {
        echo '<services>'
        echo "  <service name=\"MongoDB\" displayName=\"MongoDB\" directory=\"$tools\" command=\"mono '$tools/mongod.exe' --dbpath '$MONGO_STORE_PATH' --port 27017 --logpath '$state/log/mongod.log' --logappend\" />"
        if [ -f "$core/CoreServer.exe" ]; then
            echo "  <service name=\"DView7CoreServer\" displayName=\"Core Server\" directory=\"$core\" command=\"mono '$core/CoreServer.exe'\" />"
        fi
        if [ -f "$agent/RennoNor.VeldeTia.LicenseAgent.exe" ]; then
            echo "  <service name=\"DView7LicenseAgentServer\" displayName=\"License Agent Server\" directory=\"$agent\" command=\"mono-service --no-daemon -l:'$SERVICE_TABLE_PATH/DView7LicenseAgentServer.lock' -d:'$agent' '$agent/RennoNor.VeldeTia.LicenseAgent.exe'\" />"
        fi
        if [ -f "$web" ]; then
            echo "  <service name=\"W3SVC\" displayName=\"World Wide Web Publishing Service\" directory=\"$(dirname "$web")\" command=\"sh '$SERVICE_TABLE_PATH/w3svc.sh'\" />"
        fi
        echo '</services>'
    } > "$SERVICE_TABLE_PATH/services.xml"
    echo "wrote $SERVICE_TABLE_PATH/services.xml"
fi

# The tool's settings: where mongodump and mongorestore are (on Windows the tool reads this from
# the MongoDB service's registry entry), the mongod log and the backup folder. They are kept in the
# state folder; the file the tool reads beside the program is linked to this state's copy on every start.
settings="$state/smtConfig.json"
if [ ! -f "$settings" ]; then
    cat > "$settings" <<EOF
{
  "Backup_Path": "$state/backup",
  "Mongodump_Path": "$tools",
  "Mongorestore_Path": "$tools",
  "MongoLogFile_path": "$state/log/mongod.log"
}
EOF
    echo "wrote $settings"
fi
ln -sfn "$settings" "$(dirname "$exe")/smtConfig.json"

if [ -n "$DISPLAY" ]; then
    exec mono "$exe"
fi
exec xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe"
