#!/usr/bin/env bash
# Makes a throwaway Mono certificate store under $XDG_CONFIG_HOME (set it to a new temporary
# folder first): a self-signed certificate whose subject holds a tax code, imported with its key
# into CurrentUser/My. Prints the certificate's serial.
set -euo pipefail
: "${XDG_CONFIG_HOME:?set XDG_CONFIG_HOME to a new temporary folder}"
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
mkdir -p "$XDG_CONFIG_HOME"

# True when a part of the key is a byte shorter than usual: Mono then loses the key (certmgr
# leaves it out, or the certificate comes without its private key).
short_part() {
  openssl rsa -in "$1" -noout -text | awk '
    /^[a-zA-Z]/ { name = $1; next }
    { gsub(/[ :]/, ""); hex[name] = hex[name] $0 }
    END { for (n in hex) { h = hex[n]; sub(/^00/, "", h); if (length(h) < (n ~ /^(modulus|privateExponent):$/ ? 512 : 256)) short = 1 }; exit !short }'
}

while :; do
  rm -rf "$XDG_CONFIG_HOME/.mono"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=CONG TY THU NGHIEM/UID=MST:0102030405" \
    -keyout "$work/key.pem" -out "$work/cert.pem" 2>/dev/null
  short_part "$work/key.pem" && continue
  openssl pkcs12 -export -in "$work/cert.pem" -inkey "$work/key.pem" -out "$work/cert.pfx" -passout pass:test \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  certmgr -add -c -p test My "$work/cert.pfx" >/dev/null
  # Check anyway that certmgr kept the key.
  ls "$XDG_CONFIG_HOME"/.mono/keypairs/* >/dev/null 2>&1 && break
done
openssl x509 -in "$work/cert.pem" -noout -serial | cut -d= -f2
