#!/usr/bin/env python3
"""Stand-in for the guide data server of solbeNo mobile, which is not reachable here.

A small HTTP server bound to 127.0.0.1 that the program uses as its HTTP proxy (http_proxy), so
the host names in the code stay as they are: every request carries the full URL, and the path
alone picks the answer. "/" of any host answers 200 (the connection check); other paths are
served from the content folder beside this file, with doubled slashes read as one. The .dat
lines and the .tdf coordinates are kept plainly there and written in the program's LineCrypt
form as they are served. A CAB under /downloads/ is the newer version's package. What is not
there answers 404. Every city of the sample guide has at least four sights besides its own
entry, so that the position guide has four to show in each city.

    python3 server.py PORT [CONTENT_FOLDER]
"""
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

CONTENT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "content")


def line_crypt(line):
    """The program's LineCrypt: halves swapped at even positions, both reversed, chars + 1."""
    half = len(line) // 2
    first, second, rest = line[:half], line[half:2 * half], line[2 * half:]
    swapped1 = "".join(second[i] if i % 2 == 0 else first[i] for i in range(half))
    swapped2 = "".join(first[i] if i % 2 == 0 else second[i] for i in range(half))
    return "".join(chr(ord(c) + 1) for c in swapped1[::-1] + swapped2[::-1] + rest)


def encode(path, data):
    """The .dat lines whole and the .tdf coordinates go out in LineCrypt form."""
    if path.endswith(".dat"):
        lines = data.decode("utf-8").splitlines()
        return "".join(line_crypt(line) + "\r\n" for line in lines).encode("utf-8")
    if path.endswith(".tdf"):
        text = data.decode("utf-8")
        text = re.sub(r"<sc>(.*?)</sc>", lambda m: "<sc>" + line_crypt(m.group(1)) + "</sc>", text)
        return text.encode("utf-8")
    return data


class GuideHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = re.sub(r"/+", "/", unquote(urlsplit(self.path).path))
        if path == "/":
            return self.answer(200, b"<html><body>solbeNo guide server</body></html>")
        if path.lower().startswith("/downloads/") and path.lower().endswith(".cab"):
            path = "/downloads/solbeno.cab"
        filename = os.path.normpath(os.path.join(self.server.content, path.lstrip("/")))
        if not filename.startswith(self.server.content) or not os.path.isfile(filename):
            return self.answer(404, b"not found")
        with open(filename, "rb") as f:
            self.answer(200, encode(path, f.read()))

    def answer(self, status, body):
        self.send_response(status)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), GuideHandler)
    server.content = os.path.abspath(sys.argv[2] if len(sys.argv) > 2 else CONTENT)
    server.serve_forever()


if __name__ == "__main__":
    main()
