#!/usr/bin/env python3
"""Small working replacement of the JalteNo PIM API that 044's JalteNoRefresh postprocessor calls, on 127.0.0.1.

POST /oauth2/token (client credentials, HTTP Basic CLIENT:SECRET) answers a bearer token; other calls need it (401).
GET /odata/products/getproductsforpublishing(environment='..',status='..',earliestpublisheddate=..)?$top=N&$skip=M
answers {"value": "<data set JSON>"}: the products of the catalogue file whose Status equals the status (and, with a
date, published on or after it), ordered by number, $skip rows skipped and $top taken, with the rows of the other
tables (Category, CategoryProduct, ProductProperty, ...) that belong to those products.
POST /odata/products/publishproducts/ {"productNumbers": [...]} marks them PUBLISHED and answers their count.
The catalogue file: {"Product": [{"ProductNumber", "ProductTitle", "UrlSegment", "Status", "PublishedOn", ...}],
"Category": [...], "CategoryProduct": [...], ...}, tables keyed by their rows' ProductNumber where they have one.
Usage: jalteno.py PORT CLIENT SECRET CATALOGUE.json"""
import base64, json, re, sys, uuid
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit, parse_qs

port, client, secret, path = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
catalogue = json.load(open(path))
tokens = set()


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, payload):
        data = json.dumps(payload).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def authorized(self):
        auth = self.headers.get("Authorization", "")
        return auth.startswith("Bearer ") and auth[7:] in tokens

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode()
        url = urlsplit(self.path)
        if url.path == "/oauth2/token":
            basic = base64.b64encode(f"{client}:{secret}".encode()).decode()
            if self.headers.get("Authorization") != "Basic " + basic or "grant_type=client_credentials" not in body:
                return self.answer(401, {"error": "invalid_client"})
            token = uuid.uuid4().hex
            tokens.add(token)
            return self.answer(200, {"access_token": token, "token_type": "Bearer", "expires_in": 3600})
        if not self.authorized():
            return self.answer(401, {"error": "unauthorized"})
        if url.path.rstrip("/") == "/odata/products/publishproducts":
            numbers = set(json.loads(body or "{}").get("productNumbers") or [])
            rows = [o for o in catalogue.get("Product", []) if o.get("ProductNumber") in numbers]
            for row in rows:
                row["Status"] = "PUBLISHED"
            json.dump(catalogue, open(path, "w"), indent=1)
            return self.answer(200, {"value": len(rows)})
        self.answer(404, {"error": "not found"})

    def do_GET(self):
        url = urlsplit(self.path)
        if not self.authorized():
            return self.answer(401, {"error": "unauthorized"})
        match = re.fullmatch(r"/odata/products/getproductsforpublishing\((.*)\)", unquote(url.path))
        if not match:
            return self.answer(404, {"error": "not found"})
        args = dict(re.findall(r"(\w+)=('[^']*'|[^,]*)", match.group(1)))
        status = args.get("status", "''").strip("'")
        since = args.get("earliestpublisheddate", "null")
        query = parse_qs(url.query)
        top, skip = int(query.get("$top", ["50"])[0]), int(query.get("$skip", ["0"])[0])
        products = sorted((o for o in catalogue.get("Product", []) if o.get("Status", "").upper() == status.upper()
                           and (since == "null" or o.get("PublishedOn", "") >= since)), key=lambda o: o["ProductNumber"])
        page = products[skip:skip + top]
        numbers = {o["ProductNumber"] for o in page}
        tables = {"Product": [{k: v for k, v in o.items() if k not in ("Status", "PublishedOn")} for o in page]}
        for name, rows in catalogue.items():
            if name != "Product":
                tables[name] = [o for o in rows if "ProductNumber" not in o or o["ProductNumber"] in numbers]
        self.answer(200, {"value": json.dumps(tables)})

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
