#!/usr/bin/env bash
# Run as root on a fresh Debian machine: installs what the build, the tests and the program need,
# starts MariaDB and creates the BrameTro database, its user and its tables. Running it again is harmless.
set -e
cd "$(dirname "$0")"
pkgs="mono-runtime libmono-system-windows-forms4.0-cil libmono-system-runtime-serialization4.0-cil
  libmono-system-xml-linq4.0-cil xvfb xauth mariadb-server fonts-wqy-microhei gcc"
if ! dpkg -s $pkgs mono-devel >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends mono-devel
fi
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS BrameTro CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'brametro'@'127.0.0.1' IDENTIFIED BY 'brametro';
CREATE USER IF NOT EXISTS 'brametro'@'localhost' IDENTIFIED BY 'brametro';
GRANT ALL ON BrameTro.* TO 'brametro'@'127.0.0.1';
GRANT ALL ON BrameTro.* TO 'brametro'@'localhost';
SQL
mariadb -uroot BrameTro < src/BrameTro/schema.sql
