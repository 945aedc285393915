#!/usr/bin/env bash
# Starts LIBRARYPANEL with the SQL Server stand-in, its data kept in library.db (made with the
# sample data of src/Schema.sql on the first start).
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
source stubs/SqlServer/serve.sh library.db
mono src/bin/Debug/net48/LIBRARYPANEL.exe
