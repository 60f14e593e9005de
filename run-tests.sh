#!/bin/bash
# Builds everything and runs every test project. Starts what the tests need and stops it after:
# a throwaway PostgreSQL 15 cluster (run as user postgres, on 127.0.0.1) and Xvfb.
set -u
cd "$(dirname "$0")"
pgbin=/usr/lib/postgresql/15/bin
port=${TESTS_PGPORT:-55439}
display=:${TESTS_DISPLAY:-97}
work=$(mktemp -d)
as_postgres() {
    if [ "$(id -u)" = 0 ]; then chown postgres "$work"; su postgres -s /bin/sh -c "$1"; else sh -c "$1"; fi
}
cleanup() {
    [ -n "${xvfb:-}" ] && kill "$xvfb" 2>/dev/null
    as_postgres "$pgbin/pg_ctl -D $work/data -m fast stop" >/dev/null 2>&1
    rm -rf "$work"
}
trap cleanup EXIT

dotnet build Enterprise.sln -v q -nologo || exit 1
as_postgres "$pgbin/initdb -D $work/data -A trust -U postgres >/dev/null && $pgbin/pg_ctl -D $work/data -o \"-c listen_addresses=127.0.0.1 -p $port -k $work\" -l $work/pg.log -w start >/dev/null" || exit 1
Xvfb "$display" -screen 0 1024x768x24 -nolisten tcp >/dev/null 2>&1 &
xvfb=$!
sleep 1
export DISPLAY=$display MONO_IOMAP=all STAT4CCTV_TEST_PG="Server=127.0.0.1;Port=$port;UserId=postgres;Password="

rc=0
passed=0
failed=0
for project in tests/*/*.csproj; do
    dotnet test "$project" --no-build -nologo 2>&1 | tee "$work/test.log"
    [ "${PIPESTATUS[0]}" = 0 ] || rc=1
    summary=$(grep -E "(Passed|Failed)! +- " "$work/test.log" | tail -n 1)
    [ -n "$summary" ] || rc=1
    failed=$((failed + $(echo "$summary" | sed -E 's/.*Failed: +([0-9]+).*/\1/;t;s/.*/0/')))
    passed=$((passed + $(echo "$summary" | sed -E 's/.*Passed: +([0-9]+).*/\1/;t;s/.*/0/')))
done
echo "$passed passed, $failed failed"
exit $rc
