#!/usr/bin/env bash
# Builds the stand-ins, the example and the tests (which build both parts), then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build stubs/IemServer/IemServer.csproj -nologo -v:q -clp:NoSummary
dotnet build stubs/Catalogue/Catalogue.csproj -nologo -v:q -clp:NoSummary
stubs/trust-cert.sh
dotnet build REST/example/Example.csproj -nologo -v:q -clp:NoSummary
dotnet build Tests/Tests.csproj -nologo -v:q -clp:NoSummary

runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
set +e
mono "$runner" Tests/bin/Debug/net48/Tests.dll -noshadow "$@" | tee /tmp/xunit-summary.$$
status=${PIPESTATUS[0]}
set -e
# The plain closing line: "N passed, N failed"
awk '/Tests  Total:/ { gsub(",", ""); t=$3; e=$5; f=$7; s=$9 } END { if (t != "") printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }' /tmp/xunit-summary.$$
rm -f /tmp/xunit-summary.$$
exit $status
