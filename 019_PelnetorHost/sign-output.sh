#!/bin/sh
# usage: sign-output.sh <build output folder>   (run as root; needs: apt-get install -y osslsigncode openssl)
set -e
OUT="$1"
K="${PELNETOR_SIGNING:-$HOME/.pelnetor-signing}"
# once per machine: a self-signed code-signing certificate, added to the machine's trust store
if [ ! -f "$K/codesign.key" ]; then
  mkdir -p "$K" && chmod 700 "$K"
  openssl req -x509 -newkey rsa:3072 -sha256 -days 3650 -nodes -keyout "$K/codesign.key" -out "$K/codesign.crt" \
    -subj "/CN=Pelnetor local code signing" -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,digitalSignature,keyCertSign" -addext "extendedKeyUsage=codeSigning"
  cp "$K/codesign.crt" /usr/local/share/ca-certificates/pelnetor-codesign.crt
  update-ca-certificates
fi
# every dll/exe of the folder, signed in place (an old signature is replaced)
for f in "$OUT"/*.dll "$OUT"/*.exe; do
  [ -f "$f" ] || continue
  osslsigncode sign -certs "$K/codesign.crt" -key "$K/codesign.key" -h sha256 -in "$f" -out "$f.signed" >/dev/null
  mv "$f.signed" "$f"
done
