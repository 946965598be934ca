#!/bin/bash
# Builds, starts the server stand-in on 127.0.0.1 (unless it runs already) and starts the lobby as the launcher does
# (6 arguments). Usage: start/lobby.sh [EMAIL PASSWORD]   (default player@example.com secret)
# The servers keep their accounts, clubs and tables in start/bin/server-state.json; a lobby started while the server
# runs adds its account through the server's commands file (start/bin/server-commands.txt). Each e-mail gets its own
# PlayerPrefs folder (start/bin/prefs/EMAIL) unless UNITY_PERSISTENT_DATA_PATH is set.
set -e
cd "$(dirname "$0")/.."
EMAIL=${1:-player@example.com}
PASSWORD=${2:-secret}
PORT=${RALVEREL_API_PORT:-18080}
if (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; then
    echo "account $EMAIL $PASSWORD" >> start/bin/server-commands.txt
else
    dotnet build Program.sln -nologo -v q
    mono stubs/Server/bin/Debug/net48/Server.exe --http "$PORT" --state start/bin/server-state.json \
        --commands start/bin/server-commands.txt --email "$EMAIL" --password "$PASSWORD" < /dev/null &
    SERVER=$!
    trap 'kill $SERVER' EXIT
    sleep 1
fi
export UNITY_PERSISTENT_DATA_PATH=${UNITY_PERSISTENT_DATA_PATH:-$PWD/start/bin/prefs/$EMAIL}
# In the executable's folder, as the launcher starts it: the lobby starts its tables there by the name AlraNo.exe.
cd start/bin/Debug/net48
RALVEREL_API_HOST="http://127.0.0.1:$PORT" mono AlraNo.exe $$ -screen-width 1280 -screen-height 720
