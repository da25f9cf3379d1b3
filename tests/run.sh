#!/usr/bin/env bash
# Runs bin/Welterex from a fresh folder, as a user would, and compares what it prints.
app="$(cd "$(dirname "$0")/.." && pwd)/bin/Welterex"
dir=$(mktemp -d)
trap 'rm -rf "$dir"' EXIT
cd "$dir" || exit 1
passed=0 failed=0
check() { # the expected output, then the arguments
   local want=$1 got
   shift
   got=$("$app" "$@" 2>&1)
   if [ "$got" = "$want" ]; then
      passed=$((passed + 1))
   else
      failed=$((failed + 1))
      echo "FAIL: Welterex $*: printed '$got', expected '$want'"
   fi
}
check "To Install type Welterex.exe /I, to uninstall type Welterex.exe /U" "/?"
check "There was error in Installing" /I
touch NVTL_UMTS_parent.inf NVTL_UMTS_child0.inf NVTL_UMTS_child1.inf
check "Welterex drivers succesfully installed." /i
check "Welterex drivers uninstalled succesfully" /U
check "There was error in uninstalling" /u
check ""
check "" /X
# Without the setup library, install must fail, not exit quietly with success.
cp -r "$(dirname "$app")/." nolib && rm nolib/libNwtSetup.dll.so
if { nolib/Welterex /I; } >/dev/null 2>&1; then
   failed=$((failed + 1))
   echo "FAIL: Welterex /I without NwtSetup exited with success"
else
   passed=$((passed + 1))
fi
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
