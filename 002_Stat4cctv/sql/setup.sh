#!/bin/bash
# Tworzy bazę Stat4cctv ze schema.sql, wpisuje do niej connection string i zapisuje config.txt
# obok Stat4cctv.exe.
# Użycie: setup.sh BAZA KATALOG_EXE [HOST] [PORT] [UŻYTKOWNIK] [HASŁO]
set -euo pipefail
db=$1; dir=$2; host=${3:-127.0.0.1}; port=${4:-5432}; user=${5:-postgres}; pass=${6:-}
conn="Server=$host;Port=$port;UserId=$user;Password=$pass;Database=$db"
export PGPASSWORD=$pass
createdb -h "$host" -p "$port" -U "$user" "$db"
psql -q -v ON_ERROR_STOP=1 -h "$host" -p "$port" -U "$user" -d "$db" -f "$(dirname "$0")/schema.sql"
echo "update info set wartosc = :'conn' where klucz = 'conn_string';" | psql -q -v ON_ERROR_STOP=1 -v conn="$conn" -h "$host" -p "$port" -U "$user" -d "$db"
printf '%s' "$conn" > "$dir/config.txt"
echo "Baza $db gotowa, config.txt zapisany w $dir"
