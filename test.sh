#!/bin/bash
# Builds, then runs every test assembly under Mono and Xvfb; ends with "N passed, N failed".
cd "$(dirname "$0")"
./build.sh || exit 1
export MONO_IOMAP=all
# The runner runs in the test's own process (no app domain, which Mono's WinForms can't unload), with
# the test assembly's binding redirects as its configuration.
rm -rf tests/results; mkdir -p tests/results/runner
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* tests/results/runner/
# the tests keep their registry (HKLM, and HKCU under HOME) apart from this machine's
export MONO_REGISTRY_PATH="$PWD/tests/results/registry" HOME="$PWD/tests/results/home"
# Each test class runs in a process of its own: Mono's WinForms may crash while tearing windows down,
# and then only that class is lost. The results files are what counts.
for t in bin/*.Tests.dll; do
  name=$(basename "$t" .dll)
  sed 's|<runtime>|<runtime><legacyUnhandledExceptionPolicy enabled="1" />|' "$t.config" > tests/results/runner/xunit.console.exe.config
  for c in $(grep -ho "public class [A-Za-z0-9_]*Tests\b" "tests/$name"/*.cs | cut -d' ' -f3 | sort -u); do
    timeout 300 xvfb-run -a mono tests/results/runner/xunit.console.exe "$t" -noappdomain -parallel none \
      -class "$name.$c" -xml "tests/results/$name.$c.xml" </dev/null 2>&1 | grep -v "^\s*at "
  done
done
python3 - <<'PY'
import glob, os, re, sys, xml.etree.ElementTree as ET
p = f = 0
for src in glob.glob('tests/*/*.cs'):
    name = os.path.basename(os.path.dirname(src))
    for c in re.findall(r'public class (\w+Tests)\b', open(src).read()):
        x = 'tests/results/%s.%s.xml' % (name, c)
        if not os.path.exists(x):
            print('no results from %s.%s' % (name, c)); f += 1; continue
        for a in ET.parse(x).getroot().iter('assembly'):
            p += int(a.get('passed', 0)); f += int(a.get('failed', 0)) + int(a.get('errors', 0) or 0)
print('%d passed, %d failed' % (p, f))
sys.exit(1 if f else 0)
PY
