#!/bin/bash
# Starts one program of the product: console (default), remote, updater, pop3, agent or web.
cd "$(dirname "$0")"
ROOT=$(pwd)
[ -f bin/PP4_Administration.exe ] || ./build.sh || exit 1
python3 settings/apply.py
export MONO_IOMAP=all CODEBASE_DATA="${CODEBASE_DATA:-$ROOT/data}" ADODB_DATA="${ADODB_DATA:-$ROOT/data}"
case "${1:-console}" in
  console)
    if [ -n "$DISPLAY" ]; then exec mono bin/PP4_Administration.exe "${@:2}"
    else exec xvfb-run -a mono bin/PP4_Administration.exe "${@:2}"; fi ;;
  updater) exec mono-service --no-daemon -l:logs/updater.lock -d:"$ROOT" bin/PP4_UpdateManager.exe ;;
  remote) exec mono-service --no-daemon -l:logs/remote.lock -d:"$ROOT" bin/PP4_RemoteManager.exe ;;
  pop3) exec mono-service --no-daemon -l:logs/pop3.lock -d:"$ROOT" bin/PP4_POP3DL.exe ;;
  agent) exec mono-service --no-daemon -l:logs/agent.lock -d:"$ROOT" bin/PPE_FldAgent.exe ;;
  web) exec mono 003_PolicyPatrol4CR/web/bin/WebHost.exe --root 003_PolicyPatrol4CR/web --address 127.0.0.1 --port 8080 ;;
  *) echo "unknown program: $1 (not in the build yet)"; exit 2 ;;
esac
