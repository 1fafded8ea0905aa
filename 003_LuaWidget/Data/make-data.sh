#!/usr/bin/env bash
# Rebuilds StreamingAssets/Zip/Config (XmlConfig, ProtoConfig, version.xml) from the sources in this folder.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="$here/../StreamingAssets/Zip/Config"
mkdir -p "$out"
dotnet run --project "$here/MakeData" --artifacts-path "${TMPDIR:-/tmp}/makedata-build" -- "$here" "$out"
