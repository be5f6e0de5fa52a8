#!/usr/bin/env python3
"""A small replacement of the admin's help service (041's HelpLinkService asks it at app setting
HelpLinksUrl): GET /?entity=..&form=..&url=..&viewType=..&activeTab=..&version=.. answers the help
links of that screen as JSON [{"Name":..,"Url":..}]. Its table (a JSON file, default links.json
beside it) lists links with the query values they match: a link matches when each value it names
(entity, form, url, viewType, activeTab; "*" for any) equals the request's, case ignored.

    python3 stubs/HelpLinks/helplinks.py PORT [TABLE]
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

KEYS = ("entity", "form", "url", "viewType", "activeTab")


def matches(link, query):
    return all(link.get(k, "*") == "*" or link[k].lower() == query.get(k, "").lower() for k in KEYS)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        query = {k: v[0] for k, v in parse_qs(urlparse(self.path).query, keep_blank_values=True).items()}
        links = [{"Name": o["name"], "Url": o["link"]} for o in TABLE if matches(o, query)]
        body = json.dumps(links).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 9097
    table = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "links.json")
    with open(table) as f:
        TABLE = json.load(f)
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
