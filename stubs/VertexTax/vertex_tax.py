#!/usr/bin/env python3
"""A small working replacement of the Vertex O Series tax service (CalculateTax70, SOAP) on 127.0.0.1,
for the tax calculator "Vertex" (081; app setting VertexTaxServiceUrl). Not the real service: it reads
the quotation request's line items and the customer's destination, and answers the tax of the lines'
extended prices at the rate of the destination's main division (else its country) from its rate table,
or a SOAP fault when neither is in the table.

    python3 vertex_tax.py PORT [RATES]   RATES: PLACE=PERCENT,... (default below)"""
import sys
import xml.etree.ElementTree as ET
from decimal import Decimal, ROUND_HALF_UP
from http.server import BaseHTTPRequestHandler, HTTPServer

NS = "urn:vertexinc:o-series:tps:7:0"
RATES = ("IL=6.25,NY=8.875,MN=6.875,CA=7.25,USA=5,"
         "Illinois=6.25,New York=8.875,Minnesota=6.875,California=7.25,United States=5")


def text(node, path):
    child = node.find("/".join("{%s}%s" % (NS, p) for p in path.split("/"))) if node is not None else None
    return (child.text or "").strip() if child is not None else ""


def quotation(envelope, rates):
    request = envelope.find("{%s}QuotationRequest" % NS)
    if request is None:
        raise ValueError("Only a QuotationRequest is answered.")
    destination = request.find("{%s}Customer/{%s}Destination" % (NS, NS))
    place = text(destination, "MainDivision")
    place = place if place in rates else text(destination, "Country")
    if place not in rates:
        raise ValueError("No tax area for the destination.")
    total = sum(Decimal(text(line, "ExtendedPrice") or "0") for line in request.findall("{%s}LineItem" % NS))
    tax = (total * rates[place] / 100).quantize(Decimal("0.01"), ROUND_HALF_UP)
    return ('<QuotationResponse documentNumber="%s" transactionType="SALE"><TotalTax>%s</TotalTax></QuotationResponse>'
            % (request.get("documentNumber", ""), tax))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        status = 200
        try:
            # The envelope in the service's namespace, or in none (as Mono's WCF client sends it);
            # the answer's envelope takes the request's.
            root = ET.fromstring(body)
            envelope = root.find(".//{%s}VertexEnvelope" % NS)
            envelope = envelope if envelope is not None else root.find(".//VertexEnvelope")
            if envelope is None:
                raise ValueError("No VertexEnvelope in the request.")
            inner = '<VertexEnvelope%s>%s</VertexEnvelope>' % (
                ' xmlns="%s"' % NS if envelope.tag.startswith("{") else "",
                quotation(envelope, self.server.rates).replace("<QuotationResponse ", '<QuotationResponse xmlns="%s" ' % NS))
        except (ET.ParseError, ValueError, ArithmeticError) as error:
            status = 500
            inner = ("<soapenv:Fault><faultcode>soapenv:Client</faultcode><faultstring>%s</faultstring>"
                     "</soapenv:Fault>" % str(error).replace("&", "&amp;").replace("<", "&lt;"))
        data = ('<?xml version="1.0" encoding="utf-8"?><soapenv:Envelope xmlns:soapenv='
                '"http://schemas.xmlsoap.org/soap/envelope/"><soapenv:Body>%s</soapenv:Body></soapenv:Envelope>'
                % inner).encode()
        self.send_response(status)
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
