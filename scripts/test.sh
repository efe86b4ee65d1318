#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb with xunit (net48, under mono); the last line is
# "N passed, N failed". The tests get a fresh HOME (registry, user files, ECR data), the shipped
# SYSTEM.ini (an existing one is put back after) and the HANJO service stand-in, started here on
# 127.0.0.1:18080 and stopped after.
set -uo pipefail
cd "$(dirname "$0")/.."
scripts/build.sh || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/*/tools/net48/xunit.console.exe | tail -1)
. scripts/settings.sh
work=$(mktemp -d)
[ -f "$SETTINGS_DIR/SYSTEM.ini" ] && mv "$SETTINGS_DIR/SYSTEM.ini" "$work/SYSTEM.ini.saved"
install_settings
trap 'rm -f "$SETTINGS_DIR/SYSTEM.ini"; [ ! -f "$work/SYSTEM.ini.saved" ] || mv "$work/SYSTEM.ini.saved" "$SETTINGS_DIR/SYSTEM.ini"' EXIT
export HOME=$work/home EVVELIA_STORE=$work/reports.jsonl
mkdir -p "$HOME"
python3 stubs/evvelia_service.py --account test@hanjo.test:secret --store "$EVVELIA_STORE" 2>"$work/service.log" &
service=$!
Xvfb :97 -screen 0 1024x768x24 -nolisten tcp >/dev/null 2>&1 &
xvfb=$!
export DISPLAY=:97
sleep 2
kill -0 $service 2>/dev/null || { cat "$work/service.log"; echo "the service stand-in did not start (is 127.0.0.1:18080 taken?)"; }
mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -xml "$work/results.xml"
rc=$?
kill $service $xvfb 2>/dev/null
python3 - "$work/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    print("%s passed, %s failed" % (a.get("passed"), int(a.get("failed")) + int(a.get("errors", 0))))
except Exception:
    print("0 passed, 1 failed")
PY
exit $rc
