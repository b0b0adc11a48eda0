#!/bin/bash
# Builds, then runs every test assembly under Mono and Xvfb; ends with "N passed, N failed".
cd "$(dirname "$0")"
./build.sh || exit 1
export MONO_IOMAP=all
# The runner runs in the test's own process (no app domain, which Mono's WinForms can't unload), with
# the test assembly's binding redirects as its configuration.
rm -rf tests/results; mkdir -p tests/results/runner
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* tests/results/runner/
rc=0
for t in bin/*.Tests.dll; do
  cp "$t.config" tests/results/runner/xunit.console.exe.config
  xvfb-run -a mono tests/results/runner/xunit.console.exe "$t" -noappdomain -parallel none -xml "tests/results/$(basename "$t").xml" || rc=1
done
python3 - <<'PY'
import glob, xml.etree.ElementTree as ET
p = f = 0
for x in glob.glob('tests/results/*.xml'):
    for a in ET.parse(x).getroot().iter('assembly'):
        p += int(a.get('passed', 0)); f += int(a.get('failed', 0)) + int(a.get('errors', 0) or 0)
print('%d passed, %d failed' % (p, f))
PY
exit $rc
