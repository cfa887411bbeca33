#!/usr/bin/env bash
# Starts the technical-service program (built by `dotnet build Suite.slnx`) with the SQL Server stand-in:
# starts the stand-in on SQLSTUB_PORT (14330) with its data in SQLSTUB_DATA (~/sqldata) when that
# port is free, writes db_config.ini beside Teknik.exe when there is none, and runs it with mono.
cd "$(dirname "$0")/.."
exe=005_Teknik/bin/Debug/net48/Teknik.exe port=${SQLSTUB_PORT:-14330}
. stubs/SqlServer/calistir.sh
MONO_IOMAP=all mono "$exe"
