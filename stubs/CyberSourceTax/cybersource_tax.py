#!/usr/bin/env python3
"""A small working replacement of the CyberSource tax service on 127.0.0.1, for the tax calculator
"CyberSource" (080, through stubs/CyberSource.Clients; app setting cybs.serviceUrl). Not the real
service: it reads the SOAP request's items and ship-to, and answers ACCEPT with the tax of the items
(unit price x quantity) at the rate of the ship-to's state (else its country) from its rate table,
or REJECT (reason 102) when neither is in the table.

    python3 cybersource_tax.py PORT [RATES]   RATES: PLACE=PERCENT,... (a code or a name; default below)"""
import sys
from xml.sax.saxutils import escape
import xml.etree.ElementTree as ET
from decimal import Decimal, ROUND_HALF_UP
from http.server import BaseHTTPRequestHandler, HTTPServer

NS = "urn:schemas-cybersource-com:transaction-data"
RATES = ("IL=6.25,NY=8.875,MN=6.875,CA=7.25,US=5,"
         "Illinois=6.25,New York=8.875,Minnesota=6.875,California=7.25")


def text(node, name):
    child = node.find("{%s}%s" % (NS, name)) if node is not None else None
    return (child.text or "").strip() if child is not None else ""


def reply(request, rates):
    ship_to = request.find("{%s}shipTo" % NS)
    place = text(ship_to, "state") if text(ship_to, "state") in rates else text(ship_to, "country")
    code = text(request, "merchantReferenceCode")
    if place not in rates:
        return "<decision>REJECT</decision><reasonCode>102</reasonCode>", code
    amount = sum(Decimal(text(i, "unitPrice") or "0") * Decimal(text(i, "quantity") or "0")
                 for i in request.findall("{%s}item" % NS))
    tax = (amount * rates[place] / 100).quantize(Decimal("0.01"), ROUND_HALF_UP)
    return ("<decision>ACCEPT</decision><reasonCode>100</reasonCode>"
            "<taxReply><reasonCode>100</reasonCode><totalTaxAmount>%s</totalTaxAmount></taxReply>" % tax), code


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            request = ET.fromstring(body).find(".//{%s}requestMessage" % NS)
            if request is None:
                raise ValueError("no requestMessage")
            inner, code = reply(request, self.server.rates)
        except (ET.ParseError, ValueError, ArithmeticError) as error:
            self.send_error(400, str(error))
            return
        data = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap='
                '"http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><replyMessage xmlns="%s">'
                '<merchantReferenceCode>%s</merchantReferenceCode>%s</replyMessage></soap:Body></soap:Envelope>'
                % (NS, escape(code), inner)).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.rates = dict((k, Decimal(v)) for k, v in
                        (item.split("=") for item in (sys.argv[2] if len(sys.argv) > 2 else RATES).split(",")))
    server.serve_forever()
