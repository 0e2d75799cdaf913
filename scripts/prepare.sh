#!/usr/bin/env bash
# Installs the Debian packages the program and its tests need (only those missing), then prepares the database
# (database/setup.sh, given this script's arguments).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
need=()
for p in mono-complete xvfb xauth postgresql xdg-utils; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "ok installed" || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
bash "$here/../database/setup.sh" "$@"
