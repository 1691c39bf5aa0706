#!/usr/bin/env bash
# Builds the tool, then runs it in fresh copies of the stand-in game folder and checks what it did.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -c Release -nologo -v q || exit 1
passed=0 failed=0 tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT

check() { # check NAME CONDITION...
    if "${@:2}"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}

# run [FILE_TO_REMOVE]: a fresh game folder with the build output in it, the tool run there
run() {
    dir=$(mktemp -d -p "$tmp") && cp -r stubs/game/. src/bin/Release/net48/. "$dir" && rm -f "$dir/${1:-none}"
    out=$(cd "$dir" && printf 'x\n' | MONO_IOMAP=all timeout 60 mono Program.exe 2>&1); rc=$?
}

run
check "job: exit code 0" test $rc -eq 0
check "job: finished" grep -q "Process Finish!" <<<"$out"
check "job: first loading image replaced" cmp -s "$dir/content/textures/loading/robloxTilt.png" src/robux.png
check "job: second loading image replaced" cmp -s "$dir/content/textures/loading/robloxTiltRed.png" src/robux.png
check "job: sound replaced" cmp -s "$dir/content/sounds/uuhhh.mp3" src/Death.mp3

run RobloxPlayerBeta.exe
check "no game player: exit code 1" test $rc -eq 1
check "no game player: refused" grep -q "Roblox Not Found" <<<"$out"
run Death.mp3
check "no Death.mp3: exit code 1" test $rc -eq 1
check "no Death.mp3: refused" grep -q "MISSING FILES" <<<"$out"
check "no Death.mp3: game sound unchanged" cmp -s "$dir/content/sounds/uuhhh.mp3" stubs/game/content/sounds/uuhhh.mp3

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
