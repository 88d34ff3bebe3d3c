#!/usr/bin/env bash
# Starts the game-server stand-in and the game against it, through the Unity player stand-in.
# The player reads its commands (click, type, key, wait, screen, quit) from standard input.
set -euo pipefail
cd "$(dirname "$0")"
# The client's server host names (Enums/Constants.cs) point at this machine.
for host in creative.gameserver.example survival.gameserver.example problemreports.gameserver.example; do
  grep -qE "^127\.0\.0\.1[[:space:]].*[[:space:]]$host([[:space:]]|$)" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
done
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo >&2
dotnet build stubs/Player/Player.csproj -v q -nologo >&2
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll > "${SERVER_LOG:-server.log}" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
dotnet stubs/Player/bin/Debug/net10.0/Player.dll
