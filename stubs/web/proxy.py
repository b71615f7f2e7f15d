#!/usr/bin/env python3
"""Stand-in for the maker's website, the connection-check host and the error-report service.

GrassTrack reaches it as its HTTP proxy (the http_proxy variable, which Mono's WebClient follows,
tunnelling https with CONNECT). It ends TLS itself with a certificate for these hosts that start.sh
makes from a throwaway CA. It serves the maker's files from a folder, answers the connection check
with 200, appends each posted error report to a log file and answers it as sent; anything else
gets 404.
"""
import argparse
import os
import ssl
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

SITE_HOST = 'www.fernhill.example'
CHECK_HOST = 'www.google.co.nz'
REPORT_HOST, REPORT_PATH = 'api.pushover.net', '/1/messages.json'


class Handler(BaseHTTPRequestHandler):
    host = None  # set inside a CONNECT tunnel

    def do_CONNECT(self):
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.host = self.path.split(':')[0]
        self.connection = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile('rb')
        self.wfile = self.connection.makefile('wb')
        self.close_connection = False
        while not self.close_connection:
            self.handle_one_request()

    def target(self):
        url = urlsplit(self.path)
        return (url.hostname or self.host or self.headers.get('Host', '').split(':')[0]), url.path

    def do_GET(self):
        host, path = self.target()
        if host == CHECK_HOST:
            return self.answer(200, b'ok')
        name = os.path.normpath(path).lstrip('/')
        file = os.path.join(self.server.site, name)
        if host == SITE_HOST and not name.startswith('..') and os.path.isfile(file):
            with open(file, 'rb') as f:
                return self.answer(200, f.read())
        self.answer(404, b'not found')

    def do_POST(self):
        host, path = self.target()
        body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8')
        if host == REPORT_HOST and path == REPORT_PATH:
            message = parse_qs(body).get('message', [''])[0]
            with open(self.server.log, 'a') as log:
                log.write('--- error report\n' + message + '\n')
            return self.answer(200, b'{"status":1}')
        self.answer(404, b'not found')

    def answer(self, status, body):
        self.send_response(status)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)
        self.wfile.flush()


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=8731)
    parser.add_argument('--site', default=os.path.join(here, 'site'), help='folder of the files served for ' + SITE_HOST)
    parser.add_argument('--log', default=os.path.join(here, 'reports.log'), help='file the error reports go to')
    parser.add_argument('--cert', required=True)
    parser.add_argument('--key', required=True)
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.site, server.log = args.site, args.log
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(args.cert, args.key)
    server.serve_forever()


if __name__ == '__main__':
    main()
