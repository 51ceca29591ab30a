#!/usr/bin/env python3
"""Stand-in for the vendor's update server, which can't be reached from here.

Answers every GET with {"Result":"OK","version":LATEST}, the answer that EvsaRel's
"Check for Update" reads. Point the program at it through UpdateUrl in EvsaRel.exe.config.

    python3 stubs/update_server.py --port 8765 --latest 1.2.0
"""
import argparse
import json
from http.server import BaseHTTPRequestHandler, HTTPServer

parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
parser.add_argument('--port', type=int, default=8765)
parser.add_argument('--latest', required=True, help='the latest version on offer, e.g. 1.2.0')
args = parser.parse_args()


class UpdateHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = json.dumps({'Result': 'OK', 'version': args.latest}).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(('127.0.0.1', args.port), UpdateHandler).serve_forever()
