#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in with fresh data and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build ProgramLojalnosciowy3.sln -c Debug -v q -nologo
bash stubs/SqlServer/start.sh
export MONO_IOMAP=all
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=tests/ProgramLojalnosciowy3.Tests/bin/Debug/net48
set +e
timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$out/ProgramLojalnosciowy3.Tests.dll" -parallel none -xml /tmp/pl3-tests.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('/tmp/pl3-tests.xml').getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $rc
