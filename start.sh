#!/bin/bash
# Serves src/WebForm1.aspx on http://127.0.0.1:8080 (as root on Debian).
set -e
cd "$(dirname "$0")"
if ! command -v fastcgi-mono-server4 >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light mariadb-server
fi
service mariadb start
mariadb < schema.sql
dotnet build src
pkill -f fastcgi-mono-server4 && sleep 2 || true
nginx -p "$PWD/" -c nginx.conf -s stop 2>/dev/null && sleep 1 || true
fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9000 >/dev/null 2>&1 </dev/null &
nginx -p "$PWD/" -c nginx.conf
