#!/usr/bin/env bash
# Installs what the parts need (Debian's Mono, Xvfb, gcc, a Latin-1 locale), builds every part
# into the sample install tree INSTALL/, and runs the tests under mono. Last line: N passed, N failed.
set -euo pipefail
cd "$(dirname "$0")"
if [ "${SKIP_INSTALL:-}" != 1 ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq mono-complete xvfb xauth locales gcc make sqlite3 python3-pyftpdlib > /dev/null
fi
# The ANSI-to-UTF-8 jobs run under a Latin-1 locale, as on the Windows machines they came from.
locale -a 2>/dev/null | grep -qi '^it_IT.iso88591$' || localedef -i it_IT -f ISO-8859-1 it_IT.ISO-8859-1
dotnet build Project.sln -nologo -v q -clp:ErrorsOnly
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Tests.dll -parallel none -noshadow -xml tests/results.xml "$@"
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
exit $rc
