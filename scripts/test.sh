#!/usr/bin/env bash
# Installs and starts what is needed (scripts/setup.sh), then builds and runs all tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit
timeout 1800 xvfb-run -a dotnet test tests/MrBuggy.Tests -nologo
