#!/bin/bash
# Starts the program (Portal1), or SOPStandard with "sop", under Mono against the SQL Server stand-in:
# builds what is missing, starts the stand-in on 127.0.0.1 (port ERP_SQL_PORT, default 14330) with the
# database out/data/ERP.db made from Database/, points the program's Settings.dat at it, and runs the
# program (under xvfb-run when there is no display). Beside it the e-invoice service stand-in runs on
# 127.0.0.1 (port ERP_INVOICE_PORT, default 14340, data out/data/minvoice.json); a new database's
# e-invoice address (Config LinkAPIINvoice) points at it.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
# what the program needs to run here (xdg-utils opens exported files and folders), installed when missing
need=(); for p in mono-devel libgdiplus xvfb xauth xdg-utils; do dpkg -s "$p" >/dev/null 2>&1 || need+=("$p"); done
[ ${#need[@]} -eq 0 ] || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null; }
exe=Portal1.exe; proj=Portal1/Portal1.csproj
if [ "${1:-}" = sop ]; then exe=SOPStandard.exe; proj=SOP/SOPStandard.csproj; fi
[ -f out/bin/$exe ] || dotnet build $proj -v q -nologo
[ -f out/sqlserver/SqlServer.dll ] || dotnet build stubs/SqlServer/SqlServer.csproj -c Release -o out/sqlserver -v q -nologo
[ -f out/minvoice/MInvoice.dll ] || dotnet build stubs/MInvoice/MInvoice.csproj -c Release -o out/minvoice -v q -nologo
port=${ERP_SQL_PORT:-14330}
iport=${ERP_INVOICE_PORT:-14340}
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  mkdir -p out/data
  scripts=()
  if [ ! -f out/data/ERP.db ]; then
    # first run: the database is made from Database/ and one more script that sets its e-invoice address
    rm -rf out/data/scripts && mkdir -p out/data/scripts && ln -s "$PWD"/Database/*.sql out/data/scripts/
    echo "UPDATE Config SET GiaTri = N'http://127.0.0.1:$iport' WHERE Ma = N'LinkAPIINvoice' AND GiaTri = N''" > out/data/scripts/99_einvoice.sql
    scripts=(--scripts "$PWD/out/data/scripts")
  fi
  nohup dotnet out/sqlserver/SqlServer.dll --port $port --data out/data/ERP.db "${scripts[@]}" > out/data/sqlserver.log 2>&1 &
  for i in $(seq 150); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/$iport) 2>/dev/null; then
  mkdir -p out/data
  nohup dotnet out/minvoice/MInvoice.dll --port $iport --data out/data/minvoice.json > out/data/minvoice.log 2>&1 &
fi
python3 - out/bin/Settings.dat "127.0.0.1,$port" <<'PY'
import os, sys, xml.etree.ElementTree as ET
path, server = sys.argv[1], sys.argv[2]
root = ET.parse(path).getroot() if os.path.exists(path) else ET.Element('LocalSettings')
for tag, value in (('DB_Server', server), ('DB_Name', 'ERP'), ('DB_UID', 'sa'), ('DB_PASS', 'sa'), ('UseExpertMode', 'false')):
    e = root.find(tag)
    if e is None: e = ET.SubElement(root, tag)
    e.text = value
ET.ElementTree(root).write(path, encoding='utf-8', xml_declaration=True)
PY
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a mono out/bin/$exe; else exec mono out/bin/$exe; fi
