#!/usr/bin/env bash
# Installs what MrBuggy needs on Debian, starts MariaDB (non-strict sql_mode) with the
# database user mrbuggy/mrbuggy, and builds the program with its stand-ins.
set -euo pipefail
cd "$(dirname "$0")/.."
need=""
for p in mono-devel xvfb mariadb-server gcc libx11-dev; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
printf '[mysqld]\nsql_mode=NO_ENGINE_SUBSTITUTION\n' > /etc/mysql/mariadb.conf.d/60-mrbuggy.cnf
service mariadb status >/dev/null 2>&1 || service mariadb start
mysql -e "SET GLOBAL sql_mode='NO_ENGINE_SUBSTITUTION';
  CREATE USER IF NOT EXISTS 'mrbuggy'@'localhost' IDENTIFIED BY 'mrbuggy';
  GRANT ALL PRIVILEGES ON *.* TO 'mrbuggy'@'localhost'; FLUSH PRIVILEGES;
  CREATE DATABASE IF NOT EXISTS mrbuggy CHARACTER SET utf8;"
dotnet build src/MrBuggy.csproj -nologo -v q
