#!/usr/bin/python3
"""Stand-in for the mail server that SendEmail logs in to (smtp.gmail.com in the code).

An SMTP server on aiosmtpd (Debian's python3-aiosmtpd) at 127.0.0.1:587, with STARTTLS using
the certificate that scripts/start.sh makes for the SmtpHost setting's host name, and AUTH
that takes any user name with a password, as a sign-in stand-in. Each message it accepts is
written as <n>.eml into the folder named on the command line.

    smtp.py CERT KEY FOLDER
Mono's TLS client needs OPENSSL_CONF=stubs/smtp/openssl.cnf (TLS 1.0 and SECLEVEL=0 allowed).
"""
import threading
import itertools
import os
import ssl
import sys

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


class Keep:
    def __init__(self, folder):
        self.folder = folder
        os.makedirs(folder, exist_ok=True)
        self.numbers = itertools.count(max((int(name.split('.')[0]) for name in os.listdir(folder)), default=0) + 1)

    async def handle_DATA(self, server, session, envelope):
        path = os.path.join(self.folder, '%d.eml' % next(self.numbers))
        with open(path, 'wb') as f:
            f.write(b'X-Envelope-To: ' + ', '.join(envelope.rcpt_tos).encode() + b'\r\n')
            f.write(envelope.original_content)
        return '250 Message accepted for delivery'


def authenticate(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=bool(getattr(auth_data, 'login', None) and auth_data.password))


def main():
    cert, key, folder = sys.argv[1:4]
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    controller = Controller(Keep(folder), hostname='127.0.0.1', port=587, tls_context=context,
                            require_starttls=True, authenticator=authenticate, auth_require_tls=True)
    controller.start()
    print('SMTP stand-in on 127.0.0.1:587, keeping mail in', folder, flush=True)
    threading.Event().wait()


if __name__ == '__main__':
    main()
