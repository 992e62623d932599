#!/usr/bin/env bash
# Starts the stand-ins in the background, each unless its port already answers: the SMTP stand-in
# on 127.0.0.1:2525, whose certificate is made here once and trusted by this machine, and the Seq
# stand-in on localhost:5341. Mails go to $STUB_DIR/mails and log events to
# $STUB_DIR/seq-events.clef; STUB_DIR is /tmp/finance-stubs unless set. Run as root.
set -euo pipefail
dir=${STUB_DIR:-/tmp/finance-stubs}
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$dir/mails"
if [ ! -f "$dir/smtp.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj /CN=localhost \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -keyout "$dir/smtp.key" -out "$dir/smtp.crt" 2>/dev/null
fi
cp "$dir/smtp.crt" /usr/local/share/ca-certificates/finance-smtp-stub.crt
update-ca-certificates >/dev/null 2>&1

up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
up 2525 || nohup /usr/bin/python3 "$here/smtp_stub.py" "$dir/smtp.crt" "$dir/smtp.key" "$dir/mails" >"$dir/smtp.log" 2>&1 &
up 5341 || nohup /usr/bin/python3 "$here/seq_stub.py" "$dir/seq-events.clef" >"$dir/seq.log" 2>&1 &
for _ in $(seq 50); do up 2525 && up 5341 && exit 0; sleep 0.2; done
echo "stand-ins did not start; see $dir/*.log" >&2
exit 1
