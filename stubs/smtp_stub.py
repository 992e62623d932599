#!/usr/bin/python3
# Stand-in for the outside SMTP mail host, which can't be had here (not that server): an SMTP
# server on 127.0.0.1 that offers STARTTLS with a locally made certificate, takes AUTH only from the
# configured user and password, and writes each mail it receives to a folder as a .eml file.
# The work is done by Debian's python3-aiosmtpd.
# Usage: smtp_stub.py CERT KEY MAILDIR [PORT]; SMTP_USER and SMTP_PASSWORD give the login.
import os
import ssl
import sys
import threading
import uuid

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import SMTP, AuthResult

cert, key, maildir = sys.argv[1:4]
port = int(sys.argv[4]) if len(sys.argv) > 4 else 2525
user = os.environ.get("SMTP_USER", "noreply@mailer.example")
password = os.environ.get("SMTP_PASSWORD", "local-smtp-password")
os.makedirs(maildir, exist_ok=True)


class Handler:
    async def handle_DATA(self, server, session, envelope):
        with open(os.path.join(maildir, f"{uuid.uuid4().hex}.eml"), "wb") as f:
            f.write(envelope.original_content)
        return "250 Message accepted"


class CaseInsensitiveAuthSMTP(SMTP):
    # Mechanism names are case-insensitive (RFC 4954): System.Net.Mail sends "AUTH login".
    async def smtp_AUTH(self, arg):
        name, _, rest = (arg or "").partition(" ")
        return await super().smtp_AUTH(f"{name.upper()} {rest}".strip())


class StandInController(Controller):
    def factory(self):
        return CaseInsensitiveAuthSMTP(self.handler, **self.SMTP_kwargs)


def authenticator(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=auth_data.login.decode() == user and auth_data.password.decode() == password)


context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(cert, key)
controller = StandInController(Handler(), hostname="127.0.0.1", port=port, tls_context=context,
                                  require_starttls=True, auth_required=True, authenticator=authenticator)
controller.start()
print(f"SMTP stand-in on 127.0.0.1:{port}, mails to {maildir}", flush=True)
threading.Event().wait()
