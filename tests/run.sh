#!/bin/sh
# The command through example.cs, answers piped in.
cd "$(dirname "$0")/.." || exit 1
p=0 f=0
# name, answers, number of panels placed, then lines that must be printed
t() {
    n=$1 o=$(printf "$2" | dotnet run example.cs -- FacadeUnitPlacer)
    ok=$([ "$(echo "$o" | grep -c ^AddSrfPt)" = "$3" ] && echo y)
    shift 3
    for x; do echo "$o" | grep -q "$x" || ok=; done
    if [ "$ok" ]; then p=$((p + 1)); else f=$((f + 1)); echo "FAIL: $n"; echo "$o"; fi
}
t place '0,0,0 10,0,0 10,0,7 0,0,7\n2\n3\n' 10 'AddSrfPt 8,0,3 10,0,3 10,0,6 8,0,6' '유닛 10개를 배치했습니다'
t tolerance '0,0,0 0.3,0,0 0.3,0,0.3 0,0,0.3\n0.1\n0.1\n' 9 '유닛 9개'
t cancel '\n' 0 '취소되었습니다'
echo "$p passed, $f failed"
[ "$f" = 0 ]
