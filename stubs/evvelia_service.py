#!/usr/bin/env python3
"""Stand-in for the HANJO accounting web service that EvveliaSerivceManager talks to: a small
HTTP(S) server on 127.0.0.1 with the sign-in, sign-out and sales registration calls, computed from
each request. Accounts come from the command line; registered reports are kept as JSON lines in
the --store file. With --https it makes a self-signed certificate (openssl) at start.
See stubs/README.md."""
import argparse, json, os, secrets, ssl, subprocess, sys, tempfile, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

REPORT_KEY = ("terminalId", "recordingMediaDivision", "issuedNumber", "issuedDate")


class Service:
    def __init__(self, accounts, store):
        self.accounts = accounts
        self.store = store
        self.sessions = {}
        self.lock = threading.Lock()

    def registered(self):
        if not os.path.exists(self.store):
            return []
        with open(self.store, encoding="utf-8") as f:
            return [json.loads(line) for line in f if line.strip()]

    def login(self, body, _user):
        body = body if isinstance(body, dict) else {}
        user, password = body.get("Value1"), body.get("Value2")
        if not user or self.accounts.get(user) != password:
            return {"ErrorCode": 1001}, None
        token = secrets.token_hex(16)
        self.sessions[token] = user
        return {"ErrorCode": 0, "UserCode": user, "UserType": "1", "SSProp": "", "SAProp": "",
                "SSProp2": "", "LimitDate": [], "ServerProp": "", "AccountProp": user,
                "Initialized": {"ToDo": True, "Account": True, "Salary": False, "POP": False}}, token

    def logout(self, _body, user):
        return {"ErrorCode": 0}, None

    def regist_sales(self, body, user):
        if user is None:
            return {"ErrorCode": 1002, "ErrorSubCode": 0}, None
        if not isinstance(body, dict) or any(not body.get(k) for k in REPORT_KEY):
            return {"ErrorCode": 2003, "ErrorSubCode": 0}, None
        key = [str(body[k]) for k in REPORT_KEY]
        with self.lock:
            if any([str(r.get(k)) for k in REPORT_KEY] == key for r in self.registered()):
                return {"ErrorCode": 2004, "ErrorSubCode": 0}, None
            with open(self.store, "a", encoding="utf-8") as f:
                f.write(json.dumps(dict(body, user=user), ensure_ascii=False) + "\n")
        return {"ErrorCode": 0, "ErrorSubCode": 0}, None


def handler(service, paths):
    class Handler(BaseHTTPRequestHandler):
        def session(self):
            for part in self.headers.get("Cookie", "").split(";"):
                name, _, value = part.strip().partition("=")
                if name == "HANJOSESSION":
                    return value
            return None

        def do_POST(self):
            call = paths.get(self.path)
            if call is None:
                self.send_error(404)
                return
            raw = self.rfile.read(int(self.headers.get("Content-Length", 0)))
            try:
                body = json.loads(raw.decode("utf-8-sig"))
            except ValueError:
                body = None
            token = self.session()
            user = service.sessions.get(token)
            if call == "logout":
                service.sessions.pop(token, None)
            result, new_token = getattr(service, call)(body, user)
            data = json.dumps(result).encode()
            self.send_response(200)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            if new_token:
                self.send_header("Set-Cookie", "HANJOSESSION=%s; Path=/" % new_token)
            self.end_headers()
            self.wfile.write(data)

        def do_GET(self):
            data = ("<html><body>HANJO service stand-in: %s</body></html>" % self.path).encode()
            self.send_response(200)
            self.send_header("Content-Type", "text/html")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def log_message(self, fmt, *args):
            sys.stderr.write("evvelia_service: " + fmt % args + "\n")

    return Handler


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=18080)
    ap.add_argument("--account", action="append", default=[], help="user:password")
    ap.add_argument("--store", default=os.path.join(tempfile.gettempdir(), "evvelia_reports.jsonl"))
    ap.add_argument("--https", action="store_true")
    ap.add_argument("--login", default="/api/Login")
    ap.add_argument("--logout", default="/api/Logout")
    ap.add_argument("--regist-sales", default="/api/RegistSalesData")
    a = ap.parse_args()
    accounts = dict(acc.split(":", 1) for acc in a.account)
    service = Service(accounts, a.store)
    paths = {a.login: "login", a.logout: "logout", a.regist_sales: "regist_sales"}
    server = ThreadingHTTPServer(("127.0.0.1", a.port), handler(service, paths))
    if a.https:
        folder = tempfile.mkdtemp()
        cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "1",
                        "-subj", "/CN=127.0.0.1", "-keyout", key, "-out", cert],
                       check=True, capture_output=True)
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(cert, key)
        server.socket = ctx.wrap_socket(server.socket, server_side=True)
    print("evvelia_service: listening on %s://127.0.0.1:%d" % ("https" if a.https else "http", a.port), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
