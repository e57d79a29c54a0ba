#!/usr/bin/env bash
# Starts the app as a user runs it: the back-end stand-in on 127.0.0.1, then the head's main
# activity on the phone stand-in in this terminal (commands: show, tap, type, enter, item, swipe,
# back, open, wait, quit). The SMS codes the back end would text appear in this terminal too. The
# back end keeps its state in SHOP_STATE, by default next to the phone's preferences.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null; then
  apt-get update && apt-get install -y mono-complete
fi
dotnet build BranoZa.slnx -v q -nologo >/dev/null
port="${PORT:-5080}"
preferences="${PHONE_PREFERENCES:-$HOME/.phone/preferences.json}"
dotnet stubs/ShopServer/bin/Debug/net10.0/ShopServer.dll --urls "http://127.0.0.1:$port" \
  --state "${SHOP_STATE:-$(dirname "$preferences")/shop-state.json}" &
server=$!
trap 'kill $server' EXIT
until curl -s -o /dev/null "http://127.0.0.1:$port/"; do sleep 0.5; done
export BRANOZA_BACKEND="http://127.0.0.1:$port" PHONE_HOSTS="belnerix.example=127.0.0.1:$port"
mono stubs/Android/bin/Debug/net48/Mono.Android.exe BranoZa.Droid/bin/Debug/net48/BranoZa.Droid.dll
