#!/usr/bin/env python3
"""A small working replacement of the UPS rating API (JSON "Shop" rating and the OAuth token) on
127.0.0.1, for the rating service 069 (app setting UpsServiceUrl). Not the carrier's service: it
rates every service of its table from the packages' weights and the shipment's service, if named.

    python3 ups_rating.py PORT [RATES]   RATES: CODE=BASE+PER_UNIT,... (default below)

A rate is BASE + PER_UNIT x the billed weight (each package's weight rounded up, summed)."""
import json, math, sys, uuid
from http.server import BaseHTTPRequestHandler, HTTPServer

RATES = "03=8.50+1.10,02=18.00+2.40,01=32.00+4.10"


def rate_table(text):
    table = {}
    for item in text.split(","):
        code, amounts = item.split("=")
        base, per_unit = amounts.split("+")
        table[code] = (float(base), float(per_unit))
    return table


def rate(body, table):
    shipment = body["RateRequest"]["Shipment"]
    packages = shipment.get("Package") or []
    weight = sum(math.ceil(float(p["PackageWeight"]["Weight"])) for p in packages)
    unit = packages[0]["PackageWeight"]["UnitOfMeasurement"]["Code"] if packages else "LBS"
    service = (shipment.get("Service") or {}).get("Code")
    codes = [service] if service in table else sorted(table)
    shipments = []
    for code in codes:
        base, per_unit = table[code]
        total = "%.2f" % (base + per_unit * weight)
        shipments.append({
            "Service": {"Code": code, "Description": ""},
            "BillingWeight": {"UnitOfMeasurement": {"Code": unit}, "Weight": str(weight)},
            "TransportationCharges": {"CurrencyCode": "USD", "MonetaryValue": total},
            "ServiceOptionsCharges": {"CurrencyCode": "USD", "MonetaryValue": "0.00"},
            "TotalCharges": {"CurrencyCode": "USD", "MonetaryValue": total},
        })
    return {"RateResponse": {"Response": {"ResponseStatus": {"Code": "1", "Description": "Success"}},
                             "RatedShipment": shipments}}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.path.endswith("/oauth/token"):
            answer = {"access_token": uuid.uuid4().hex, "token_type": "Bearer", "expires_in": "3600"}
        else:
            try:
                answer = rate(json.loads(body), self.server.table)
            except (KeyError, ValueError, TypeError) as error:
                self.send_error(400, "Invalid rate request: %s" % error)
                return
        data = json.dumps(answer).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.table = rate_table(sys.argv[2] if len(sys.argv) > 2 else RATES)
    server.serve_forever()
