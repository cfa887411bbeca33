# Sourced by the programs' start scripts, from the repository root with $port set: starts the SQL Server
# stand-in on that port with its data in SQLSTUB_DATA (~/sqldata) when nothing listens there, and stops it
# when the script ends. With $exe set too, it writes db_config.ini (database ANA there) beside it when there is none.
acik() { (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; }
if ! acik; then
  dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$port" "${SQLSTUB_DATA:-$HOME/sqldata}" > /dev/null 2>&1 &
  trap "kill $!" EXIT
  for i in $(seq 50); do acik && break; sleep 0.2; done
fi
[ -z "$exe" ] || [ -f "$(dirname "$exe")/db_config.ini" ] ||
  printf '[Sunucu_Baglanti]\nSunucu=127.0.0.1\nPort=%s\nVt=ANA\nKullanici=sa\nSifre=eA==\n' "$port" > "$(dirname "$exe")/db_config.ini"
