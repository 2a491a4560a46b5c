#!/usr/bin/env python3
# Stand-in licence server: listens on 127.0.0.1 and refuses every sign-in (HTTP 403). No key,
# account or setting makes it accept. Usage: python3 stubs/licence_server.py [port]; prints its URL.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = b"sign-in refused\n"
        self.send_response(403)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Refuse)
print("http://127.0.0.1:%d/" % server.server_port, flush=True)
server.serve_forever()
