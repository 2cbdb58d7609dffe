#!/usr/bin/env bash
# Starts the Data Collector here: builds it, brings up the SQL Server stand-in and mosquitto
# (stubs/services.sh), points its connection string at the stand-in, and runs it under Mono
# with stdin from /dev/null (under Xvfb where there is no display).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-1433} DB=${DB:-$PWD/Database1.db}
. stubs/services.sh
dotnet build -v q -nologo src/MiviVio.csproj > /dev/null
exe=src/bin/Debug/net48/MiviVio.exe
sed -i "s#connectionString=\"[^\"]*\"#connectionString=\"$MIVIVIO_CONNECTION_STRING\"#" "$exe.config"
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" < /dev/null; else exec xvfb-run -a -s "-screen 0 1920x1080x24" mono "$exe" < /dev/null; fi
