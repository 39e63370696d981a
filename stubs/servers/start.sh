#!/bin/sh
# Starts the stand-ins for the servers that a backup task talks to, in the background, serving
# folders under DIR, and writes their process ids to DIR/pids:
#   ownCloud  https://localhost:8443/owncloud/remote.php/webdav  (DIR/webdav)
#   FTP       ftp://ftp.localhost:2121, a task server ZIPftp.localhost:2121  (DIR/ftp)
#   SMTP      localhost:2525, each message kept as DIR/mail/*.eml
# Each takes the user korisnik with the password lozinka. The https certificate is made here and
# trusted by Mono for this user (cert-sync --user).
# Usage: stubs/servers/start.sh DIR
set -e
dir="$1"
here="$(dirname "$0")"
mkdir -p "$dir/webdav" "$dir/ftp" "$dir/mail"
openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -addext subjectAltName=DNS:localhost -days 2 \
    -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
cert-sync --quiet --user "$dir/cert.pem"
[ -d "$here/node_modules" ] || npm ci --prefix "$here" --silent
node "$here/webdav.js" 8443 "$dir/webdav" korisnik lozinka "$dir/key.pem" "$dir/cert.pem" & echo $! > "$dir/pids"
/usr/bin/python3 -m pyftpdlib -p 2121 -w -d "$dir/ftp" -u korisnik -P lozinka 2>/dev/null & echo $! >> "$dir/pids"
node "$here/smtp.js" 2525 "$dir/mail" & echo $! >> "$dir/pids"
sleep 1
