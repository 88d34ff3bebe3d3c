#!/usr/bin/env bash
# Starts the game-server stand-in and the game against it, through the Unity player stand-in.
# The player reads its commands (click, press, slide, type, key, tap, hold, drag, wait, screen, quit) from standard input.
set -euo pipefail
cd "$(dirname "$0")"
bash .ci/hosts
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo -clp:ErrorsOnly >&2
dotnet build stubs/Player/Player.csproj -v q -nologo -clp:ErrorsOnly >&2
log="${SERVER_LOG:-server.log}"
# The server keeps accounts, sessions and worlds beside its log, so they outlast a restart.
GAME_SERVER_STATE="${GAME_SERVER_STATE:-${log%.log}.state.json}" dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll > "$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
dotnet stubs/Player/bin/Debug/net10.0/Player.dll
