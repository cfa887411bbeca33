#!/usr/bin/env bash
# Starts 003 against the SQL Server stand-in on 127.0.0.1:<port>, started here (data in SQLSTUB_DATA,
# ~/sqldata) when nothing listens there: the local database (db_config.ini beside the program) and the
# head office (config.ini [ArkaOfis]) are two databases of it, each with its firm and active period made by 002.
# Usage: baslat.sh [port=14330] [local db=ANA] [head-office db=MERKEZ] [head-office firm id=1]
cd "$(dirname "$0")/.."
port=${1:-14330}
. stubs/SqlServer/calistir.sh
cd 003_ArkaOfisVeriTransfer/bin/Debug/net48 || exit 1
printf '[Sunucu_Baglanti]\nSunucu=127.0.0.1\nPort=%s\nVt=%s\nKullanici=sa\nSifre=eA==\n' "$port" "${2:-ANA}" > db_config.ini
# The settings folder is GetTempPath() with "Temp" replaced, as Form1_Load builds it.
t=${TMPDIR:-/tmp}; ayar="${t%/}/"; ayar=${ayar//Temp/Dornedex Yazilim}
mkdir -p "$ayar"; touch "$ayar/config.ini"
# [ArkaOfis] and [Satis_Ekrani] rewritten (TerminalModu=1 turns the transfer on), other sections kept.
awk '/^\[/{s=($0=="[ArkaOfis]"||$0=="[Satis_Ekrani]")} !s' "$ayar/config.ini" > "$ayar/config.ini.yeni"
printf '[ArkaOfis]\nSunucu=127.0.0.1\nPort=%s\nVt=%s\nKullanici=sa\nSifre=eA==\nArkaOfisFirmaId=%s\n[Satis_Ekrani]\nTerminalModu=1\nPosNo=1\nSatis_DepoId=1\n' \
  "$port" "${3:-MERKEZ}" "${4:-1}" >> "$ayar/config.ini.yeni" && mv "$ayar/config.ini.yeni" "$ayar/config.ini"
# Mono's registry starts without the Run key that Form1_Load opens.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
MONO_IOMAP=all mono ArkaOfisVeriTransfer.exe
