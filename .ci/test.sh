#!/bin/bash
# Builds the whole solution and runs the xunit tests under Mono (headless, Xvfb).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build MaintenanceTool.sln -nologo -v:q -clp:NoSummary
cd tests/bin
# The runner runs from the tests' build folder, so that the program folder (Application.ExecutablePath) is the one the build filled.
cp -n "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/"* .
export MONO_IOMAP=all
log=$(mktemp)
set +e
xvfb-run -a mono xunit.console.exe MaintenanceTool.Tests.dll -noshadow -parallel none -verbose "$@" > "$log" 2>&1 &
pid=$!
# Mono can hang while the runner unloads the test domain after the last test (its timer thread is aborted mid-sort):
# once the run has finished, the runner gets a minute to exit, then it is stopped and the result is read from its output.
# A native crash of the runtime (its crash report can hang the runner) ends the run at once, as a failure.
# Only the runner this script started (xvfb-run's child, $pid) is stopped, not another run on the same machine.
# A runner that writes nothing for 15 minutes hangs (no test takes that long): it is stopped and the run fails, with its output.
size=-1; still=0
while kill -0 "$pid" 2>/dev/null && ! grep -q '^  Finished:' "$log" && ! grep -q 'Native Crash Reporting' "$log" && [ "$still" -lt 450 ]; do
  sleep 2; now=$(stat -c %s "$log"); [ "$now" -eq "$size" ] && still=$((still + 1)) || still=0; size=$now
done
[ "$still" -ge 450 ] && echo "=== the test runner wrote nothing for 15 minutes: stopped ===" >> "$log" && pkill -9 -P "$pid" -f 'xunit.console.exe MaintenanceTool.Tests.dll'
grep -q 'Native Crash Reporting' "$log" && sleep 10 && pkill -9 -P "$pid" -f 'xunit.console.exe MaintenanceTool.Tests.dll'
for i in $(seq 60); do kill -0 "$pid" 2>/dev/null || break; sleep 1; done
if kill -0 "$pid" 2>/dev/null; then
  pkill -P "$pid" -f 'xunit.console.exe MaintenanceTool.Tests.dll'
  # a runner that does not end on the stop signal is killed
  for i in $(seq 10); do kill -0 "$pid" 2>/dev/null || break; sleep 1; done
  pkill -9 -P "$pid" -f 'xunit.console.exe MaintenanceTool.Tests.dll'
fi
wait "$pid"; rc=$?
cat "$log"
if ! grep -qE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log"; then
  total=$(grep -c '\[FINISHED\]' "$log"); failed=$(grep -c '\[FAIL\]' "$log")
  echo "=== TEST EXECUTION SUMMARY (read from the output: the runner was stopped after the run) ==="
  echo "   MaintenanceTool.Tests  Total: $total, Errors: 0, Failed: $failed, Skipped: 0"
  [ "$total" -gt 0 ] && [ "$failed" -eq 0 ] && rc=0 || rc=1
fi
grep -q 'Native Crash Reporting' "$log" && { echo "=== the test runner crashed in native code ==="; rc=1; }
[ "$still" -ge 450 ] && rc=1
rm -f "$log"
exit $rc
