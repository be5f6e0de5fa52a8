#!/usr/bin/env python3
"""A small working replacement of the FreeGeoip geocoder on 127.0.0.1, for the geocoder provider
"FreeGeoip" (062; its setting ApiUrl points here). Not the real service: it answers GET
/<path>/<ip>?apikey=KEY with the place of the first network of its table that holds the IP, in
FreeGeoip's JSON; an IP in none of them gets 404, a request without a key 401.

    python3 freegeoip.py PORT [NETWORKS]
    NETWORKS: a JSON file, a list of {"network": CIDR, "city", "region_code", "country_code",
    "zip_code", "latitude", "longitude"}; by default the loopback and private networks below."""
import ipaddress, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs, unquote

NETWORKS = [
    {"network": "127.0.0.0/8", "city": "Springfield", "region_code": "IL", "country_code": "US",
     "zip_code": "62701", "latitude": 39.7817, "longitude": -89.6501},
    {"network": "10.0.0.0/8", "city": "Toronto", "region_code": "ON", "country_code": "CA",
     "zip_code": "M5H", "latitude": 43.6532, "longitude": -79.3832},
    {"network": "192.168.0.0/16", "city": "Minneapolis", "region_code": "MN", "country_code": "US",
     "zip_code": "55401", "latitude": 44.9778, "longitude": -93.2650},
]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if not parse_qs(url.query).get("apikey"):
            self.send_error(401, "apikey required")
            return
        try:
            ip = ipaddress.ip_address(unquote(url.path.rstrip("/").split("/")[-1]))
        except ValueError:
            self.send_error(400, "not an IP address")
            return
        place = next((n for n in self.server.networks if ip in ipaddress.ip_network(n["network"])), None)
        if place is None:
            self.send_error(404, "no place for %s" % ip)
            return
        answer = dict((k, v) for k, v in place.items() if k != "network")
        answer["ip"] = str(ip)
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
    server.networks = json.load(open(sys.argv[2])) if len(sys.argv) > 2 else NETWORKS
    server.serve_forever()
