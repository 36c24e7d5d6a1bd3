#!/usr/bin/env python3
"""Stand-in for the ad switch server that PlayIOSAD asks: it answers every GET with the switch given
when it starts (1 = ads on, 0 = off, or any text).
Usage: python3 stubs/adserver/adserver.py SWITCH [PORT]  (serves on 127.0.0.1, port 8800 by default)"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

answer = sys.argv[1].encode()


class Switch(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)


HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 8800), Switch).serve_forever()
