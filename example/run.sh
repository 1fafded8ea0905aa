#!/usr/bin/env bash
# Builds the example and the server stand-in, starts the server (tcp 9100, http 9101) in the background
# on a copy of stubs/GameServer/files,
# runs the start of the game with StreamingAssets and Resources from LuaWidget and persistent data in
# a temp folder, stops the server, shows its log and exits with the example's code.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
work="$(mktemp -d)"
art="${ARTIFACTS_PATH:-${TMPDIR:-/tmp}/game-example-build}"
dotnet build "$root/example/Example.csproj" --artifacts-path "$art" -nologo -v q -clp:NoSummary
dotnet build "$root/stubs/GameServer/GameServer.csproj" --artifacts-path "$art" -nologo -v q -clp:NoSummary

mkdir -p "$work/server"
[ ! -d "$root/stubs/GameServer/files" ] || cp -r "$root/stubs/GameServer/files/." "$work/server/"
dotnet "$art/bin/GameServer/debug/GameServer.dll" --tcp 9100 --http 9101 --root "$work/server" > "$work/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true; wait $server 2>/dev/null || true; sed "s/^/[server] /" "$work/server.log"; rm -rf "$work"' EXIT
until grep -q "GameServer listening" "$work/server.log"; do
  kill -0 $server 2>/dev/null || { cat "$work/server.log"; exit 1; }
  sleep 0.2
done

export UNITY_PERSISTENT_DATA_PATH="$work/Persistent" UNITY_DATA_PATH="$work/Data"
export UNITY_STREAMING_ASSETS_PATH="$root/LuaWidget/StreamingAssets" UNITY_RESOURCES_PATH="$root/LuaWidget/Resources"
dotnet "$art/bin/Example/debug/Example.dll"
