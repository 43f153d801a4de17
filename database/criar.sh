#!/usr/bin/env bash
# Creates the Firebird database files from the scripts beside this one.
# usage: database/criar.sh FOLDER [NAME...]   (NAME: a script name without .sql; default: all)
# The folder must be writable by the server's user; SYSDBA's password is taken from ISC_PASSWORD
# (default masterkey). An existing file is replaced. isql passes the scripts' accented text only
# under a UTF-8 locale.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dir="$(mkdir -p "$1" && cd "$1" && pwd)"; shift
names=("$@")
[ ${#names[@]} -gt 0 ] || names=($(cd "$here" && ls *.sql | sed 's/\.sql$//'))
chown firebird "$dir" 2>/dev/null || chmod 777 "$dir"
for name in "${names[@]}"; do
  file="$dir/$(tr a-z A-Z <<<"$name").FDB"
  rm -f "$file"
  { echo "create database 'localhost:$file' user 'SYSDBA' password '${ISC_PASSWORD:-masterkey}' page_size 8192 default character set NONE;"
    cat "$here/$name.sql"; } | LC_ALL=C.UTF-8 isql-fb -q -bail
done
