#!/usr/bin/python3
"""Stand-in for the FTP server behind Arquivo (FuncoesComum.salvar_file, ftp.share.example).
Serves FTP on 127.0.0.1 at the port given as the first argument (21 when none) through
pyftpdlib, for the one account salvar_file logs in with; other logins are refused. Its home is
stubs/ftp_home, made at start with public_html/share inside, where an upload lands. It logs
each command it receives."""
import logging
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.log import config_logging
from pyftpdlib.servers import FTPServer

port = int(sys.argv[1]) if len(sys.argv) > 1 else 21
home = os.path.join(os.path.dirname(os.path.abspath(__file__)), "ftp_home")
os.makedirs(os.path.join(home, "public_html", "share"), exist_ok=True)
FTPHandler.authorizer = DummyAuthorizer()
FTPHandler.authorizer.add_user("<ftp-user>", "<ftp-password>", home, perm="elradfmw")
config_logging(level=logging.DEBUG)
FTPServer(("127.0.0.1", port), FTPHandler).serve_forever()
