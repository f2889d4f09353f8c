#!/usr/bin/env python3
"""Stand-in for the maker's web servers: the online gallery, the licence list and the
registration page. Serves stubs/www on 127.0.0.1 at the port given as the first argument
(80 when none) and logs each request it receives, so a submitted registration shows here."""
import functools
import http.server
import os
import sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 80
http.server.SimpleHTTPRequestHandler.extensions_map[".aspx"] = "text/html"
handler = functools.partial(http.server.SimpleHTTPRequestHandler,
                            directory=os.path.join(os.path.dirname(os.path.abspath(__file__)), "www"))
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
