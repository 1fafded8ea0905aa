#!/usr/bin/env bash
# Rebuilds StreamingAssets/Zip/Config (XmlConfig, ProtoConfig, version.xml) from the sources in this folder,
# and the server stand-in's files/Zip: the same Config, and IndexPkg (indexpkg zip of IndexPkg/, version.xml);
# and its files/pkgs: the star packages of Pkgs/ (the index marker's sample package).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="$here/../StreamingAssets/Zip/Config"
mkdir -p "$out"
# The blank asset bundles and their manifest: served by the server stand-in and shipped in StreamingAssets.
bundles="$here/../../stubs/GameServer/files/AssetBundles"
rm -rf "$bundles" "$here/../StreamingAssets/AssetBundles"
mkdir -p "$bundles"
dotnet run --project "$here/MakeData" --artifacts-path "${TMPDIR:-/tmp}/makedata-build" -- "$here" "$out" "$here/../../stubs/GameServer/files/Zip" "$bundles"
cp -r "$bundles" "$here/../StreamingAssets/AssetBundles"
