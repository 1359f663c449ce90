#!/usr/bin/env bash
# Stand-in helper: makes a certificate for localhost for the management-server stand-in
# (stubs/cert/localhost.pfx) and adds it to this machine's trust store, from which
# update-ca-certificates also fills Mono's store (ca-certificates-mono). Needs root.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir="$here/cert"
trusted=/usr/local/share/ca-certificates/bigfixmesync-stand-in.crt
mkdir -p "$dir"
if [ ! -f "$dir/localhost.pfx" ]; then
    # A subject of its own for each certificate made: Mono's store files certificates by subject,
    # so a new one with the subject of an older one would not replace it there.
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/O=stand-in $(date +%s%N)" \
        -keyout "$dir/localhost.key" -out "$dir/localhost.crt" \
        -addext "subjectAltName=DNS:localhost" \
        -addext "basicConstraints=critical,CA:TRUE" \
        -addext "keyUsage=digitalSignature,keyEncipherment,keyCertSign" 2>/dev/null
    openssl pkcs12 -export -passout pass: -inkey "$dir/localhost.key" -in "$dir/localhost.crt" -out "$dir/localhost.pfx"
fi
if ! cmp -s "$dir/localhost.crt" "$trusted"; then
    cp "$dir/localhost.crt" "$trusted"
    update-ca-certificates >/dev/null
fi
