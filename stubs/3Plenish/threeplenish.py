#!/usr/bin/env python3
"""Small working replacement of the 3Plenish API that 044's 3PlenishRefresh postprocessor calls, on 127.0.0.1.

Keeps manufacturers, suppliers and parts in memory: POST /<kind> makes one from the JSON body and answers its
new id as text; PUT /<kind>/<id> replaces its fields (404 if unknown); GET /<kind>/<id> answers it (or 404);
GET /<kind>?Field=value answers {"Items": [...]} of the records whose field equals the value. Every request
must carry the header Token with the token given at start, else 401.
Usage: threeplenish.py PORT TOKEN"""
import json, sys, uuid
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qs

port, token = int(sys.argv[1]), sys.argv[2]
store = {"manufacturers": {}, "suppliers": {}, "parts": {}}


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, payload=None, text=None):
        data = (text if text is not None else json.dumps(payload if payload is not None else {})).encode()
        self.send_response(code)
        self.send_header("Content-Type", "text/plain" if text is not None else "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def handle_any(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.headers.get("Token") != token:
            return self.answer(401, {"error": "bad token"})
        url = urlsplit(self.path)
        parts = [p for p in url.path.split("/") if p]
        kind = parts[-2] if len(parts) > 1 and parts[-2] in store else parts[-1] if parts else ""
        if kind not in store:
            return self.answer(404, {"error": "no such collection"})
        records = store[kind]
        record_id = parts[-1] if parts[-1] != kind else None
        if self.command == "POST" and record_id is None:
            new_id = str(uuid.uuid4())
            records[new_id] = dict(json.loads(body or b"{}"), Id=new_id)
            return self.answer(201, text=new_id)
        if record_id is not None and record_id not in records:
            return self.answer(404, {"error": "no such record"})
        if self.command == "PUT" and record_id is not None:
            records[record_id] = dict(json.loads(body or b"{}"), Id=record_id)
            return self.answer(200, records[record_id])
        if self.command == "GET" and record_id is not None:
            return self.answer(200, records[record_id])
        if self.command == "GET":
            query = {k: v[0] for k, v in parse_qs(url.query).items()}
            items = [r for r in records.values() if all(str(r.get(k, "")) == v for k, v in query.items())]
            return self.answer(200, {"Items": items})
        self.answer(405, {"error": "method not allowed"})

    do_GET = do_POST = do_PUT = handle_any


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
