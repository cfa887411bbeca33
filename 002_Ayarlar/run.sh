#!/usr/bin/env bash
# Starts the settings program (built by `dotnet build Suite.slnx`) with the SQL Server stand-in:
# starts the stand-in on SQLSTUB_PORT (14330) with its data in SQLSTUB_DATA (~/sqldata) when that
# port is free, writes db_config.ini beside Ayarlar.exe when there is none, and runs it with mono.
cd "$(dirname "$0")/.."
exe=002_Ayarlar/bin/Debug/net48/Ayarlar.exe port=${SQLSTUB_PORT:-14330}
acik() { (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; }
if ! acik; then
  dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$port" "${SQLSTUB_DATA:-$HOME/sqldata}" > /dev/null 2>&1 &
  trap "kill $!" EXIT
  for i in $(seq 50); do acik && break; sleep 0.2; done
fi
ini=$(dirname "$exe")/db_config.ini
[ -f "$ini" ] || printf '[Sunucu_Baglanti]\nSunucu=127.0.0.1\nPort=%s\nVt=ANA\nKullanici=sa\nSifre=eA==\n' "$port" > "$ini"
MONO_IOMAP=all mono "$exe"
