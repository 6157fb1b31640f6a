#!/usr/bin/env bash
# Starts MrBuggy as a user runs it: MariaDB up, program built, an X display (Xvfb :99 when none).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  [ -e /tmp/.X11-unix/X99 ] || { Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 & sleep 1; }
fi
export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit
cd src/bin/Debug/net48
exec mono MrBuggy.exe
