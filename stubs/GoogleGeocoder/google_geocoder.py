#!/usr/bin/env python3
"""A small working replacement of Google's geocoding API on 127.0.0.1, for the geocoder provider
"Google" (062; its setting GoogleMapsApi_GoogleApiUrl points here). Not the real service: it
answers GET (or POST, as the provider sends it) /<path>?address=ADDRESS&key=KEY with the place of
its table whose postal code (else city) is in the address, in Google's JSON: status OK and
results[0].geometry.location, ZERO_RESULTS when none matches, REQUEST_DENIED without a key,
INVALID_REQUEST without an address.

    python3 google_geocoder.py PORT [PLACES]
    PLACES: a JSON file, a list of {"postal_code", "city", "lat", "lng"}; by default the places below."""
import json, re, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

PLACES = [
    {"postal_code": "55401", "city": "Minneapolis", "lat": 44.9778, "lng": -93.2650},
    {"postal_code": "55101", "city": "Saint Paul", "lat": 44.9537, "lng": -93.0900},
    {"postal_code": "62701", "city": "Springfield", "lat": 39.7817, "lng": -89.6501},
    {"postal_code": "10001", "city": "New York", "lat": 40.7506, "lng": -73.9972},
]


def geocode(address, places):
    words = re.findall(r"[0-9A-Za-z]+", address)
    for place in places:
        if place["postal_code"] in words:
            return place
    text = " " + " ".join(words).lower() + " "
    for place in places:
        if " " + place["city"].lower() + " " in text:
            return place
    return None


class Handler(BaseHTTPRequestHandler):
    def answer(self):
        query = parse_qs(urlparse(self.path).query)
        address = (query.get("address") or [""])[0]
        if not query.get("key"):
            body = {"status": "REQUEST_DENIED", "error_message": "The provided API key is invalid.", "results": []}
        elif not address.strip():
            body = {"status": "INVALID_REQUEST", "results": []}
        else:
            place = geocode(address, self.server.places)
            body = {"status": "ZERO_RESULTS", "results": []} if place is None else {"status": "OK", "results": [{
                "formatted_address": address,
                "geometry": {"location": {"lat": place["lat"], "lng": place["lng"]}, "location_type": "APPROXIMATE"}}]}
        data = json.dumps(body).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    do_GET = answer
    do_POST = answer

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.places = json.load(open(sys.argv[2])) if len(sys.argv) > 2 else PLACES
    server.serve_forever()
