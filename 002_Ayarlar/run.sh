#!/usr/bin/env bash
# Starts the settings program (built by `dotnet build Suite.slnx`) with the SQL Server stand-in:
# starts the stand-in on SQLSTUB_PORT (14330) with its data in SQLSTUB_DATA (~/sqldata) when that
# port is free, writes db_config.ini beside Ayarlar.exe when there is none, and runs it with mono.
cd "$(dirname "$0")/.."
exe=002_Ayarlar/bin/Debug/net48/Ayarlar.exe port=${SQLSTUB_PORT:-14330}
. stubs/SqlServer/calistir.sh
ini=$(dirname "$exe")/db_config.ini
[ -f "$ini" ] || printf '[Sunucu_Baglanti]\nSunucu=127.0.0.1\nPort=%s\nVt=ANA\nKullanici=sa\nSifre=eA==\n' "$port" > "$ini"
MONO_IOMAP=all mono "$exe"
