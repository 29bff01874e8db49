#!/bin/bash
# Builds the launcher, starts it under mono from another folder as a player does, and checks what it printed.
cd "$(dirname "$0")/.." && dotnet build src -c Release -v q -nologo || exit 1
pass=0 fail=0
check() { # name, launcher's file name, game's mode (- for no game), text that must be absent, texts that must show
  local name=$1 exe=$2 mode=$3 absent=$4 dir out ok=1; shift 4
  dir=$(mktemp -d) && cp src/bin/Release/net48/hifi.exe "$dir/$exe"
  [ "$mode" = - ] || install -m "$mode" stubs/LittleNightmaresIII.exe "$dir/"
  out=$(cd /tmp && echo x | mono "$dir/$exe" 2>&1)
  for p in "$@"; do grep -qE "$p" <<<"$out" || ok=0; done
  [ -n "$absent" ] && grep -qE "$absent" <<<"$out" && ok=0
  if [ $ok = 1 ]; then pass=$((pass + 1)); echo "ok: $name"; else fail=$((fail + 1)); echo "FAIL: $name"; echo "$out"; fi
}
check 'no game: copied wrongly' hifi.exe - 'game started' 'فایل بازی یافت نشد'
check 'game found: started with -fileopenlog' hifi.exe 755 '' 'فایل بازی یافت شد' 'game started with: -fileopenlog$'
check 'renamed other.exe: started' other.exe 755 '' 'فایل بازی یافت شد' 'game started with: -fileopenlog$'
check 'game cannot start: error shown' hifi.exe 644 'game started' 'خطا در اجرا: .+'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
