#!/usr/bin/env bash
# WrenchUtility's one entry point.
#   bash run.sh test        installs what is missing, starts MariaDB and the SQL Server stand-in, builds, runs the tests
#   bash run.sh start rule  the same set-up with the sample data, then opens Create Rule (or: lov) from the example
set -euo pipefail
cd "$(dirname "$0")"
PORT=14330

# Debian's Mono, Windows Forms, Xvfb and MariaDB.
install() {
  if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null \
     || ! command -v mariadb >/dev/null || [ ! -x /usr/sbin/mariadbd ] \
     || [ ! -e /usr/lib/mono/4.5/System.Windows.Forms.dll ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil \
      libmono-system-data4.0-cil xvfb xauth mariadb-server
  fi
}

# The schema and the sample data, loaded anew.
load() { cat src/Wrench/Database/schema.sql examples/sample-data.sql | mariadb wrench; }

# MariaDB with the wrench database and user; the schema and the sample data where they are missing.
database() {
  mariadb-admin ping >/dev/null 2>&1 || service mariadb start
  mariadb -e "CREATE DATABASE IF NOT EXISTS wrench;
    CREATE USER IF NOT EXISTS 'wrench'@'localhost' IDENTIFIED BY 'wrench';
    CREATE USER IF NOT EXISTS 'wrench'@'127.0.0.1' IDENTIFIED BY 'wrench';
    GRANT ALL ON wrench.* TO 'wrench'@'localhost'; GRANT ALL ON wrench.* TO 'wrench'@'127.0.0.1';"
  mariadb wrench -e "SELECT 1 FROM SYS_CONFIG" >/dev/null 2>&1 || load
}

# The SQL Server stand-in on 127.0.0.1:$PORT, in the background.
standin() {
  if ! (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null; then
    nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $PORT > "${TMPDIR:-/tmp}/wrench-sqlserver.log" 2>&1 &
    for _ in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null && return; sleep 0.2; done
    echo "the SQL Server stand-in did not start" >&2; exit 1
  fi
}

gui() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x800x24" "$@"; fi; }

export MONO_IOMAP=all
install
dotnet build
database
standin
case "${1:-test}" in
  test)  status=0; gui dotnet test tests/WrenchUtility.Tests.csproj --no-build || status=$?
         load; exit $status ;;
  start) gui mono examples/bin/Debug/net48/WrenchExample.exe "${2:-rule}" ;;
  *)     echo "usage: bash run.sh test | bash run.sh start rule|lov" >&2; exit 2 ;;
esac
