#!/usr/bin/env bash
# Starts the stand-in for the update server updates.example on this machine: points the name
# at 127.0.0.1, makes a self-signed certificate and has Mono trust it in place of any earlier one,
# builds the stand-in Update.exe, and runs server.py in the background.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

grep -q '^127\.0\.0\.1[[:space:]]\+updates\.example$' /etc/hosts || echo '127.0.0.1 updates.example' >> /etc/hosts

if [ ! -f "$here/cert.pem" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj '/CN=updates.example' \
        -addext 'subjectAltName=DNS:updates.example' -keyout "$here/key.pem" -out "$here/cert.pem" 2>/dev/null
fi
certmgr -list -c Trust | awk '/CN=updates.example/ { ten = 1 } ten && /Unique Hash/ { print $3; ten = 0 }' |
    while read -r bam; do certmgr -del -c Trust "$bam" > /dev/null; done
rm -f ~/.config/.mono/new-certs/Trust/"$(openssl x509 -noout -subject_hash -in "$here/cert.pem")".0
cert-sync --user "$here/cert.pem" > /dev/null

mcs -nologo -out:"$here/www/UPDATE/Update.exe" "$here/Update.cs"

pkill -f 'update-server/server\.py' && sleep 1
nohup python3 "$here/server.py" > "$here/server.log" 2>&1 &
for i in $(seq 50); do
    curl -sf -o /dev/null --cacert "$here/cert.pem" https://updates.example/UPDATE/UPDATE.xml && break
    sleep 0.2
done
curl -sf -o /dev/null --cacert "$here/cert.pem" https://updates.example/UPDATE/UPDATE.xml
echo "update server stand-in: http://updates.example and https://updates.example"
