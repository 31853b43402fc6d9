#!/usr/bin/env python3
"""Stand-in for the video site (login, mylist feed, watch page, getflv, file server).

This is NOT the site: it is a small working replacement for the tests and the README's
example, because these machines cannot reach the real one. It listens on 127.0.0.1 as an
HTTP proxy, so the program reaches it through http_proxy alone. https requests arrive as
CONNECT and are answered with TLS, with a certificate for the asked host signed by a CA
that this script makes with openssl and adds to Mono's trust store (cert-sync --user).

Usage: nicosite.py PORT MAIL PASSWORD DATA
DATA/mylist/<n>  one video a line: "<id> <title>"
DATA/video/<id>  the video's bytes
Files are read on each request, so mylists may be written while it runs.
"""
import os
import secrets
import ssl
import subprocess
import sys
import tempfile
from http.cookies import SimpleCookie
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, urlsplit
from xml.sax.saxutils import escape

PORT, MAIL, PASSWORD, DATA = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
CACHE = os.path.join(os.environ.get("XDG_CACHE_HOME", os.path.expanduser("~/.cache")), "video-site-stand-in")
FILE_HOST = "smile.nicovideo.jp"
sessions = set()   # user_session values given at login
histories = set()  # nicohistory values given on watch pages
contexts = {}


def openssl(*args):
    subprocess.run(("openssl",) + args, check=True, capture_output=True)


def make_ca():
    os.makedirs(CACHE, exist_ok=True)
    ca = os.path.join(CACHE, "ca.pem")
    if not os.path.exists(ca):
        openssl("req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=video site stand-in CA",
                "-keyout", os.path.join(CACHE, "ca.key"), "-out", ca)
    subprocess.run(["cert-sync", "--user", ca], check=True, capture_output=True)


def context_for(host):
    if host not in contexts:
        key, crt = os.path.join(CACHE, host + ".key"), os.path.join(CACHE, host + ".pem")
        if not os.path.exists(crt):
            with tempfile.TemporaryDirectory() as tmp:
                csr, ext = os.path.join(tmp, "csr"), os.path.join(tmp, "ext")
                with open(ext, "w") as f:
                    f.write("subjectAltName=DNS:%s\n" % host)
                openssl("req", "-newkey", "rsa:2048", "-nodes", "-subj", "/CN=" + host, "-keyout", key, "-out", csr)
                openssl("x509", "-req", "-in", csr, "-CA", os.path.join(CACHE, "ca.pem"), "-CAkey", os.path.join(CACHE, "ca.key"),
                        "-set_serial", str(secrets.randbits(63)), "-days", "825", "-extfile", ext, "-out", crt)
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(crt, key)
        contexts[host] = ctx
    return contexts[host]


def mylist(number):
    path = os.path.join(DATA, "mylist", number)
    if not number.isdigit() or not os.path.isfile(path):
        return None
    with open(path, encoding="utf-8") as f:
        return [line.rstrip("\n").split(" ", 1) for line in f if line.strip()]


def video(vid):
    path = os.path.join(DATA, "video", vid)
    return path if "/" not in vid and os.path.isfile(path) else None


class Site(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_CONNECT(self):
        host = self.path.rsplit(":", 1)[0]
        self.send_response(200)
        self.end_headers()
        self.wfile.flush()
        self.connection = context_for(host).wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb")
        self.scheme = "https"

    def answer(self, status, body=b"", ctype="text/html; charset=utf-8", cookies=()):
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        for name, value in cookies:
            self.send_header("Set-Cookie", "%s=%s; Domain=.nicovideo.jp; Path=/" % (name, value))
        self.end_headers()
        try:
            if self.command != "HEAD":
                self.wfile.write(body)
        except ConnectionResetError:  # the program stopped reading: its stop button
            self.close_connection = True

    def cookie(self, name):
        jar = SimpleCookie(self.headers.get("Cookie", ""))
        return jar[name].value if name in jar else None

    def route(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        path, query = url.path, parse_qs(url.query)
        if self.command == "POST":
            form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("ascii"))
            if (getattr(self, "scheme", "http"), host, path) != ("https", "secure.nicovideo.jp", "/secure/login"):
                return self.answer(404)
            if form.get("mail") == [MAIL] and form.get("password") == [PASSWORD]:
                session = secrets.token_hex(16)
                sessions.add(session)
                return self.answer(200, b"<html>logged in</html>", cookies=[("user_session", session)])
            return self.answer(200, b"<html>wrong mail address or password</html>")
        if host == "www.nicovideo.jp" and path.startswith("/mylist/"):
            items = mylist(path[len("/mylist/"):])
            if items is None or query.get("rss") != ["2.0"]:
                return self.answer(404)
            xml = "".join("<item><title>%s</title><link>http://www.nicovideo.jp/watch/%s</link></item>" % (escape(title), vid)
                          for vid, title in items)
            rss = '<?xml version="1.0" encoding="utf-8"?><rss version="2.0"><channel><title>mylist</title>%s</channel></rss>' % xml
            return self.answer(200, rss.encode("utf-8"), "application/rss+xml; charset=utf-8")
        if host == "www.nicovideo.jp" and path.startswith("/watch/"):
            vid = path[len("/watch/"):]
            if not video(vid):
                return self.answer(404)
            history = "%s:%s" % (vid, secrets.token_hex(8))
            histories.add(history)
            return self.answer(200, b"<html>watch</html>", cookies=[("nicohistory", history)])
        if host == "www.nicovideo.jp" and path.startswith("/api/getflv/"):
            vid = path[len("/api/getflv/"):]
            file = video(vid)
            if self.cookie("user_session") not in sessions:
                body = "closed=1&done=true"
            elif not file:
                body = "error=invalid_v1&done=true"
            else:
                body = "thread_id=%d&l=%d&url=%s&done=true" % (abs(hash(vid)) % 10 ** 9, os.path.getsize(file),
                                                              quote("http://%s/smile?v=%s" % (FILE_HOST, vid), safe=""))
            return self.answer(200, body.encode("ascii"), "text/plain")
        if host == FILE_HOST and path == "/smile":
            vid = query.get("v", [""])[0]
            history, file = self.cookie("nicohistory"), video(vid)
            if not file or history not in histories or not history.startswith(vid + ":"):
                return self.answer(403)
            with open(file, "rb") as f:
                return self.answer(200, f.read(), "video/x-flv")
        return self.answer(404)

    do_GET = do_POST = do_HEAD = route


if __name__ == "__main__":
    make_ca()
    ThreadingHTTPServer(("127.0.0.1", PORT), Site).serve_forever()
