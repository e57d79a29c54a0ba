#!/usr/bin/env bash
# Installs what is missing, builds every project and runs every test; exits non-zero on a failure.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null; then
  apt-get update && apt-get install -y mono-complete
fi
dotnet build BranoZa.slnx -c Debug
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log=$(mktemp)
set +e
# In the runner's own AppDomain: unloading a test AppDomain can hang Mono at the end of the run.
timeout -k 30 2400 mono "$runner" tests/BranoZa.Tests/bin/Debug/net48/BranoZa.Tests.dll -noshadow -parallel none -appdomains denied | tee "$log"
status=${PIPESTATUS[0]}
set -e
# The plain closing line: "N passed, N failed, N skipped".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | tail -1 |
  { read -r total errors failed skipped && echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; }
exit "$status"
