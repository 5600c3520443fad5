#!/bin/sh
# Starts the stand-in vCenter server for MivaTo's tests and trials on https://127.0.0.1:<port>.
# Usage: start.sh <port> [inventory.xml]   (default inventory: sample-inventory.xml beside this script)
# Makes a self-signed certificate on first use (PKCS#12 in a form Mono can read).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:?usage: start.sh <port> [inventory.xml]}
inventory=${2:-$here/sample-inventory.xml}
certdir=${TMPDIR:-/tmp}/vcenterstub-cert
pfx=$certdir/server.pfx
if [ ! -f "$pfx" ]; then
    mkdir -p "$certdir"
    work=$(mktemp -d "$certdir/new.XXXXXX")
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1" \
        -keyout "$work/key.pem" -out "$work/cert.pem" 2>/dev/null
    openssl pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 \
        -inkey "$work/key.pem" -in "$work/cert.pem" -out "$work/server.pfx" -passout pass:
    mv "$work/server.pfx" "$pfx"
    rm -rf "$work"
fi
exec mono "$here/bin/Debug/net48/VCenterStub.exe" "$port" "$inventory" "$pfx"
