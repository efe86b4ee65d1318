#!/usr/bin/env bash
# Starts ValdeMex on the user's display: ./scripts/start.sh [/EcrTool]
# The HANJO service stand-in runs on 127.0.0.1:18080 while the program runs, with the account
# given in EVVELIA_ACCOUNT (user:password, default demo@hanjo.test:demo). With ECR_CARD_DRIVES
# (card folders separated by ':') it starts through the drive-letter stand-in, which lists them.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/build.sh
. scripts/settings.sh
install_settings
python3 stubs/evvelia_service.py --account "${EVVELIA_ACCOUNT:-demo@hanjo.test:demo}" \
    --store "${EVVELIA_STORE:-$HOME/evvelia_reports.jsonl}" ${EVVELIA_HTTPS:+--https} &
service=$!
trap 'kill $service 2>/dev/null' EXIT
cd DORDARIO.ECR.ValdeMex/bin/Debug/net48
if [ -n "${ECR_CARD_DRIVES:-}" ]; then exe=DriveLetters.exe; else exe=ValdeMex.exe; fi
mono $exe "$@"
