#!/bin/sh
# Builds, starts the server stand-in on 127.0.0.1 and starts the lobby as the launcher does (6 arguments).
# Usage: start/lobby.sh [EMAIL PASSWORD]   (default player@example.com secret; kept in start/bin/server-account.json)
set -e
cd "$(dirname "$0")/.."
dotnet build Program.sln -nologo -v q
PORT=${RALVEREL_API_PORT:-18080}
mono stubs/Server/bin/Debug/net48/Server.exe --http "$PORT" --account start/bin/server-account.json --email "${1:-player@example.com}" --password "${2:-secret}" &
SERVER=$!
trap 'kill $SERVER' EXIT
sleep 1
RALVEREL_API_HOST="http://127.0.0.1:$PORT" mono start/bin/Debug/net48/AlraNo.exe $$ -screen-width 1280 -screen-height 720
