# Sourced by start.sh and tests/run: builds the SQL Server stand-in, starts it on 127.0.0.1:14330
# (the Server of src/App.config) with the database file $1, made from src/Schema.sql when it does
# not exist, waits for its port, and stops it when the caller exits.
here=$(dirname "${BASH_SOURCE[0]}")
dotnet build "$here" -c Release -o "$here/bin/serve" -nologo -v q >/dev/null
dotnet "$here/bin/serve/SqlServer.dll" 14330 "$1" "$here/../../src/Schema.sql" &
trap "kill $!" EXIT
until (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; do kill -0 $! && sleep 0.2; done
