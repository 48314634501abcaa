#!/usr/bin/env bash
# Makes a throwaway Mono certificate store under $XDG_CONFIG_HOME (set it to a new temporary
# folder first): a self-signed certificate whose subject holds a tax code, imported with its key
# into CurrentUser/My. Prints the certificate's serial.
set -euo pipefail
: "${XDG_CONFIG_HOME:?set XDG_CONFIG_HOME to a new temporary folder}"
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
mkdir -p "$XDG_CONFIG_HOME"
# certmgr now and then leaves out a key one of whose parts is a byte short: make a new one then.
until ls "$XDG_CONFIG_HOME"/.mono/keypairs/* >/dev/null 2>&1; do
  rm -rf "$XDG_CONFIG_HOME/.mono"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=CONG TY THU NGHIEM/UID=MST:0102030405" \
    -keyout "$work/key.pem" -out "$work/cert.pem" 2>/dev/null
  openssl pkcs12 -export -in "$work/cert.pem" -inkey "$work/key.pem" -out "$work/cert.pfx" -passout pass:test \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  certmgr -add -c -p test My "$work/cert.pfx" >/dev/null
done
openssl x509 -in "$work/cert.pem" -noout -serial | cut -d= -f2
