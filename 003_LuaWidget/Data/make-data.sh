#!/usr/bin/env bash
# Rebuilds StreamingAssets/Zip/Config (XmlConfig, ProtoConfig, version.xml) from the sources in this folder,
# and the server stand-in's files/Zip: the same Config, and IndexPkg (indexpkg zip of IndexPkg/, version.xml).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="$here/../StreamingAssets/Zip/Config"
mkdir -p "$out"
dotnet run --project "$here/MakeData" --artifacts-path "${TMPDIR:-/tmp}/makedata-build" -- "$here" "$out" "$here/../../stubs/GameServer/files/Zip"
