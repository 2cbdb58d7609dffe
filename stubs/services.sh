#!/usr/bin/env bash
# Brings up what the collector needs from stubs/ on this machine, where none is running yet:
# the SQL Server stand-in on 127.0.0.1:PORT over the SQLite file DB (made from src/Database1.sql
# on its first start), and Debian's mosquitto broker on 127.0.0.1:1883. Sourced by run.sh and
# test.sh with PORT and DB set; it exports MIVIVIO_CONNECTION_STRING, the connection string that
# points the program at the stand-in.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
dotnet build -v q -nologo "$stubs/SqlServer/SqlServer.csproj" > /dev/null
dotnet build -v q -nologo "$stubs/Devices/Devices.csproj" > /dev/null
wait_port() { for _ in $(seq 100); do (echo > "/dev/tcp/127.0.0.1/$1") 2> /dev/null && return 0; sleep 0.1; done; echo "nothing listens on port $1" >&2; return 1; }
if ! (echo > "/dev/tcp/127.0.0.1/$PORT") 2> /dev/null; then
  nohup dotnet "$stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" "$PORT" "$DB" "$stubs/../src/Database1.sql" > "$DB.log" 2>&1 &
  wait_port "$PORT"
fi
if ! (echo > /dev/tcp/127.0.0.1/1883) 2> /dev/null; then
  mosquitto -d -p 1883
  wait_port 1883
fi
export MIVIVIO_CONNECTION_STRING="Data Source=127.0.0.1,$PORT;User ID=sa;Password=stand-in"
