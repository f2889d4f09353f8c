#!/usr/bin/python3
"""Stand-in for the mail server behind the licence window's Recuperar (smtp.gmail.com:587).
Serves SMTP on 127.0.0.1 at the port given as the first argument (587 when none) through
aiosmtpd. It offers STARTTLS with the self-signed certificate for smtp.gmail.com beside it
(smtp.crt, smtp.key), asks after it for the login that btn_recuperar_Click uses (other logins
are refused, and no mail is taken before a login; the mechanism's name is taken in any case),
and prints each message it takes."""
import asyncio
import email
import email.policy
import os
import ssl
import sys

from aiosmtpd.smtp import SMTP, AuthResult, LoginPassword

port = int(sys.argv[1]) if len(sys.argv) > 1 else 587
here = os.path.dirname(os.path.abspath(__file__))
tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.load_cert_chain(os.path.join(here, "smtp.crt"), os.path.join(here, "smtp.key"))


def autenticar(server, session, envelope, mechanism, auth_data):
    aceito = isinstance(auth_data, LoginPassword) and \
        (auth_data.login, auth_data.password) == (b"<smtp-user>", b"<smtp-password>")
    return AuthResult(success=aceito, handled=False)


class SMTPSemCaixa(SMTP):
    async def smtp_AUTH(self, arg):
        # Mechanism names are case-insensitive; .NET's SmtpClient sends "AUTH login <user>".
        partes = (arg or "").split(" ", 1)
        partes[0] = partes[0].upper()
        await super().smtp_AUTH(" ".join(partes))


class Registro:
    async def handle_DATA(self, server, session, envelope):
        mensagem = email.message_from_bytes(envelope.content, policy=email.policy.default)
        print("De:", envelope.mail_from, "Para:", ", ".join(envelope.rcpt_tos),
              "Assunto:", mensagem["Subject"])
        print(mensagem.get_body(("html", "plain")).get_content(), flush=True)
        return "250 OK"


loop = asyncio.new_event_loop()
loop.run_until_complete(loop.create_server(
    lambda: SMTPSemCaixa(Registro(), hostname="smtp.gmail.com", tls_context=tls,
                         require_starttls=True, authenticator=autenticar, auth_required=True),
    "127.0.0.1", port))
print("SMTP em 127.0.0.1:%d" % port, flush=True)
loop.run_forever()
