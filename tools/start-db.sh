#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3306 (data in ${AUTOPOINT_DB_DIR:-/tmp/autopoint-db}) and makes the
# database `autopoint` with the tables of Project_AutoPoint/db/schema.sql, if they are not there.
set -e
dir=${AUTOPOINT_DB_DIR:-/tmp/autopoint-db}
here=$(cd "$(dirname "$0")/.." && pwd)
if ! mariadb -h 127.0.0.1 -P 3306 -u root -e 'select 1' >/dev/null 2>&1; then
  if [ ! -d "$dir/mysql" ]; then
    mkdir -p "$dir"
    mariadb-install-db --user=root --datadir="$dir" --auth-root-authentication-method=normal >/dev/null
  fi
  nohup /usr/sbin/mariadbd --no-defaults --user=root --datadir="$dir" --socket="$dir/mysqld.sock" \
    --pid-file="$dir/mysqld.pid" --bind-address=127.0.0.1 --port=3306 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_unicode_ci \
    --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS >"$dir/mariadbd.log" 2>&1 &
  for i in $(seq 60); do
    mariadb -h 127.0.0.1 -P 3306 -u root -e 'select 1' >/dev/null 2>&1 && break
    sleep 1
  done
fi
mariadb -h 127.0.0.1 -P 3306 -u root -e 'CREATE DATABASE IF NOT EXISTS autopoint CHARACTER SET utf8mb4'
mariadb -h 127.0.0.1 -P 3306 -u root autopoint < "$here/Project_AutoPoint/db/schema.sql"
