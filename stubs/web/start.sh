#!/usr/bin/env bash
# Starts the stand-in for the maker's website, the connection check and the error-report service
# (proxy.py) in the background on 127.0.0.1:${WEB_PORT:-8731} and prints its process id once it
# listens; GrassTrack reaches it with http_proxy=http://127.0.0.1:8731. It first makes a throwaway CA and a certificate for those hosts
# in a temporary folder, and has Mono trust the CA for this user (cert-sync --user, which follows
# HOME and XDG_CONFIG_HOME). Served files come from ${WEB_SITE:-stubs/web/site}, error reports go
# to ${WEB_LOG:-stubs/web/reports.log}.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
cd "$(mktemp -d)"
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=GrassTrack stand-in CA $(date +%s%N)" -keyout ca.key -out ca.crt 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=www.fernhill.example" -keyout site.key -out site.csr 2>/dev/null
printf 'subjectAltName=DNS:www.fernhill.example,DNS:www.google.co.nz,DNS:api.pushover.net\nextendedKeyUsage=serverAuth\n' > site.ext
openssl x509 -req -in site.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 30 -extfile site.ext -out site.crt 2>/dev/null
rm ca.key
cert-sync --user ca.crt > /dev/null
port=${WEB_PORT:-8731}
python3 "$here/proxy.py" --port "$port" --site "${WEB_SITE:-$here/site}" --log "${WEB_LOG:-$here/reports.log}" --cert site.crt --key site.key > /dev/null 2>&1 &
for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    sleep 0.1
done
echo $!
