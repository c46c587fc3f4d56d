#!/usr/bin/env python3
"""STAND-IN for the Twitter status-update service, which cannot be had here.

Serves POST /statuses/update.xml on 127.0.0.1 (port from the first argument, default 8765).
A request without basic authentication is refused with 401. Each accepted status is recorded
with its user name on standard output and in the log file (second argument, if given), and the
answer is the status as stored, in XML.
"""
import base64
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
LOG_FILE = sys.argv[2] if len(sys.argv) > 2 else None
lock = threading.Lock()
statuses = []


class StatusUpdateHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        auth = self.headers.get("Authorization", "")
        if not auth.startswith("Basic "):
            self.send_response(401)
            self.send_header("WWW-Authenticate", 'Basic realm="Twitter API"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        user = base64.b64decode(auth[6:]).decode("utf-8").split(":", 1)[0]
        length = int(self.headers.get("Content-Length", 0))
        form = urllib.parse.parse_qs(self.rfile.read(length).decode("utf-8"))
        text = form.get("status", [""])[0]
        with lock:
            statuses.append((user, text))
            status_id = len(statuses)
            line = "status %d by %s: %s" % (status_id, user, text)
            print(line, flush=True)
            if LOG_FILE:
                with open(LOG_FILE, "a", encoding="utf-8") as log:
                    log.write(line + "\n")
        body = ("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<status><id>%d</id><text>%s</text>"
                "<user><screen_name>%s</screen_name></user></status>\n"
                % (status_id, escape(text), escape(user))).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), StatusUpdateHandler).serve_forever()
