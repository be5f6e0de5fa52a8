#!/usr/bin/env python3
"""A small working replacement of the AvaTax REST service on 127.0.0.1, for the tax calculator
"Avalara" (062, through stubs/Avalara.AvaTax; app setting AvaTax.Url). Not the real service: it
taxes a transaction's lines (all but tax code "NT"), less its discount on the discounted lines, at
the rate of the destination's region (the ship-to's, else the single location's) from its table.
A destination without a street gets AddressRequired, a region without a rate FailedToValidate.

    python3 avatax.py PORT [RATES]   RATES: REGION=PERCENT,... (a code or a name, as the order names it; default below)"""
import json, sys
from decimal import Decimal, ROUND_HALF_UP
from http.server import BaseHTTPRequestHandler, HTTPServer

RATES = ("IL=6.25,NY=8.875,MN=6.875,CA=7.25,WA=6.5,"
         "Illinois=6.25,New York=8.875,Minnesota=6.875,California=7.25,Washington=6.5")


def error(code, message):
    return 400, {"error": {"code": code, "message": message,
                           "details": [{"code": code, "message": message, "faultSubCode": message}]}}


def create(body, rates):
    addresses = body.get("addresses") or {}
    destination = addresses.get("ShipTo") or addresses.get("SingleLocation")
    if not destination or not destination.get("line1"):
        return error("AddressRequired", "Destination Address Required.")
    region = destination.get("region")
    if region not in rates:
        return error("FailedToValidate", "No rate for region %s." % region)
    lines = [l for l in body.get("lines") or [] if l.get("taxCode") != "NT"]
    amount = sum(Decimal(str(l.get("amount") or 0)) for l in lines)
    if any(l.get("discounted") for l in lines):
        amount -= Decimal(str(body.get("discount") or 0))
    tax = (max(amount, Decimal(0)) * rates[region] / 100).quantize(Decimal("0.01"), ROUND_HALF_UP)
    total = sum(Decimal(str(l.get("amount") or 0)) for l in body.get("lines") or [])
    return 200, {"code": body.get("purchaseOrderNo"), "totalAmount": float(total),
                 "totalTax": float(tax), "totalTaxCalculated": float(tax)}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, value):
        data = json.dumps(value).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if self.path.endswith("/utilities/ping"):
            self.answer(200, {"authenticated": self.headers.get("Authorization", "").startswith("Basic ")})
        else:
            self.answer(404, {"error": {"code": "ServerConfiguration", "message": "Not found"}})

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if not self.path.endswith("/transactions/create"):
            self.answer(404, {"error": {"code": "ServerConfiguration", "message": "Not found"}})
            return
        if not self.headers.get("Authorization", "").startswith("Basic "):
            self.answer(*error("AuthenticationException", "Authentication required."))
            return
        try:
            self.answer(*create(json.loads(body), self.server.rates))
        except (ValueError, ArithmeticError) as problem:
            self.answer(*error("ServerConfiguration", str(problem)))

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.rates = dict((k, Decimal(v)) for k, v in
                        (item.split("=") for item in (sys.argv[2] if len(sys.argv) > 2 else RATES).split(",")))
    server.serve_forever()
