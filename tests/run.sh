#!/usr/bin/env bash
# Installs what a new machine lacks (Mono with Windows Forms, Xvfb), builds both programs, the
# stand-ins and the tests, starts a PostgreSQL cluster of the tests' own on 127.0.0.1 and runs the
# tests under Xvfb. Exits non-zero when a step or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -e /usr/lib/mono/4.5/System.Windows.Forms.dll ] || need+=(libmono-system-windows-forms4.0-cil)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi

dotnet build tests/Tests.csproj -nologo -v q

# PostgreSQL is installed but not running: a cluster in a scratch folder, stopped on exit.
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
scratch=$(mktemp -d)
as=()
if [ "$(id -u)" = 0 ]; then chown postgres "$scratch"; as=(runuser -u postgres --); fi
export PGHOST=localhost PGPORT=${PGPORT:-55432} PGUSER=postgres PGPASSWORD=postgres
echo "$PGPASSWORD" > "$scratch/pw"
"${as[@]}" "$pgbin/initdb" -D "$scratch/data" -U postgres --auth=scram-sha-256 --pwfile="$scratch/pw" > "$scratch/initdb.log"
"${as[@]}" "$pgbin/pg_ctl" -D "$scratch/data" -o "-c listen_addresses=127.0.0.1 -p $PGPORT -k $scratch" -l "$scratch/server.log" -w start > /dev/null
trap '"${as[@]}" "$pgbin/pg_ctl" -D "$scratch/data" -m fast stop > /dev/null; rm -rf "$scratch"' EXIT

# Connection profiles and the licence file go to a scratch application-data folder.
export XDG_CONFIG_HOME="$scratch/config" MONO_IOMAP=all
mkdir -p "$XDG_CONFIG_HOME"
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
set +e
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/ValbeVan.Tests.dll -noshadow | tee "$scratch/results.txt"
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: passed and failed counts.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$scratch/results.txt" |
  while read -r total errors failed skipped; do
    echo "tests: $((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
  done
exit "$rc"
