#!/usr/bin/env bash
# Builds the site, creates its database when missing and serves it on http://127.0.0.1:8080 until stopped.
set -e
cd "$(dirname "$0")"
app=$PWD/src/DONATE_TO_SAVE
dotnet build "$app/DONATE_TO_SAVE.csproj"
[ -f "$app/App_Data/Database1.db" ] || sqlite3 "$app/App_Data/Database1.db" < "$app/App_Data/Database1.sql"
fastcgi-mono-server4 /applications=/:"$app"/ /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
