#!/usr/bin/env python3
"""A plain stand-in for an outside OpenID Connect identity provider (a sign-in service), on 127.0.0.1.

openid_provider.py PORT --client ID:SECRET [--user NAME:PASSWORD[:EMAIL]] ...

It serves its discovery document, an authorization endpoint whose page signs one of the given users
in, and a token endpoint that redeems a code. A user signed in with the right password goes back to
the client's redirect URI (form_post) with an identity token (HS256, signed with the client's secret:
iss, sub, aud, exp, iat, nonce, preferred_username, email, name) and/or a code, as response_type asks;
a wrong password or "Cancel" goes back with error=access_denied.
"""
import argparse, base64, hashlib, hmac, html, json, secrets, time, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

parser = argparse.ArgumentParser()
parser.add_argument("port", type=int)
parser.add_argument("--client", action="append", default=[])
parser.add_argument("--user", action="append", default=[])
args = parser.parse_args()
issuer = "http://127.0.0.1:%d" % args.port
clients = dict(c.split(":", 1) for c in args.client)
users = {}
for u in args.user:
    name, password, *email = u.split(":", 2)
    users[name] = (password, email[0] if email else name)
codes = {}


def b64(data):
    return base64.urlsafe_b64encode(data).rstrip(b"=").decode()


def id_token(client_id, name, nonce):
    claims = {"iss": issuer, "sub": hashlib.sha256(name.encode()).hexdigest()[:16], "aud": client_id,
              "iat": int(time.time()), "exp": int(time.time()) + 300, "preferred_username": name,
              "email": users[name][1], "name": name}
    if nonce:
        claims["nonce"] = nonce
    signed = b64(json.dumps({"alg": "HS256", "typ": "JWT"}).encode()) + "." + b64(json.dumps(claims).encode())
    return signed + "." + b64(hmac.new(clients[client_id].encode(), signed.encode(), hashlib.sha256).digest())


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, content_type="text/html; charset=utf-8"):
        data = body.encode()
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def form(self):
        length = int(self.headers.get("Content-Length") or 0)
        return {k: v[0] for k, v in urllib.parse.parse_qs(self.rfile.read(length).decode()).items()}

    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        query = {k: v[0] for k, v in urllib.parse.parse_qs(url.query).items()}
        if url.path == "/.well-known/openid-configuration":
            self.answer(200, json.dumps({
                "issuer": issuer, "authorization_endpoint": issuer + "/authorize", "token_endpoint": issuer + "/token",
                "response_types_supported": ["code", "id_token", "code id_token"], "response_modes_supported": ["form_post"],
                "subject_types_supported": ["public"], "id_token_signing_alg_values_supported": ["HS256"]}), "application/json")
        elif url.path == "/authorize":
            if query.get("client_id") not in clients or not query.get("redirect_uri"):
                return self.answer(400, "Unknown client or no redirect_uri.")
            hidden = "".join('<input type="hidden" name="%s" value="%s">' % (html.escape(k), html.escape(v)) for k, v in query.items())
            self.answer(200, '<html><body><h1>Sign in</h1><form method="post" action="/authorize">%s'
                             '<input name="username"> <input name="password" type="password">'
                             '<button name="action" value="signin">Sign in</button> <button name="action" value="cancel">Cancel</button>'
                             '</form></body></html>' % hidden)
        else:
            self.answer(404, "Not found")

    def do_POST(self):
        form = self.form()
        if self.path == "/authorize":
            client_id, redirect_uri = form.get("client_id"), form.get("redirect_uri")
            if client_id not in clients or not redirect_uri:
                return self.answer(400, "Unknown client or no redirect_uri.")
            reply = {"state": form["state"]} if "state" in form else {}
            name = form.get("username", "")
            if form.get("action") != "signin" or name not in users or users[name][0] != form.get("password"):
                reply.update(error="access_denied", error_description="The user name or password is wrong, or the sign-in was cancelled.")
            else:
                kinds = form.get("response_type", "").split()
                if "id_token" in kinds:
                    reply["id_token"] = id_token(client_id, name, form.get("nonce"))
                if "code" in kinds:
                    reply["code"] = secrets.token_urlsafe(16)
                    codes[reply["code"]] = (client_id, redirect_uri, name, form.get("nonce"))
            fields = "".join('<input type="hidden" name="%s" value="%s">' % (html.escape(k), html.escape(v)) for k, v in reply.items())
            self.answer(200, '<html><body onload="document.forms[0].submit()"><form method="post" action="%s">%s'
                             '<noscript><button>Continue</button></noscript></form></body></html>' % (html.escape(redirect_uri), fields))
        elif self.path == "/token":
            if self.headers.get("Authorization", "").startswith("Basic "):
                form["client_id"], form["client_secret"] = base64.b64decode(self.headers["Authorization"][6:]).decode().split(":", 1)
            entry = codes.pop(form.get("code"), None)
            if form.get("grant_type") != "authorization_code" or entry is None or clients.get(form.get("client_id")) != form.get("client_secret") \
                    or entry[0] != form.get("client_id") or entry[1] != form.get("redirect_uri"):
                return self.answer(400, json.dumps({"error": "invalid_grant"}), "application/json")
            self.answer(200, json.dumps({"id_token": id_token(entry[0], entry[2], entry[3]), "access_token": secrets.token_urlsafe(16),
                                         "token_type": "Bearer", "expires_in": 300}), "application/json")
        else:
            self.answer(404, "Not found")


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
