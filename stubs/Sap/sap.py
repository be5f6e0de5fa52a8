#!/usr/bin/env python3
"""A plain stand-in of an SAP system's RFC functions on 127.0.0.1, for the SAP processors (010) through the
connector stand-in stubs/SAP.Middleware.Connector (ASHOST 127.0.0.1, ASSERV PORT). Not SAP: it knows the
functions of its data file and reads their output tables from the file's rows.

    python3 sap.py PORT [DATA]   DATA: a JSON file (default sap.json beside this file)

GET /functions/NAME gives a function's parameters; POST /functions/NAME/invoke runs it: each output table that
the function's "reads" names gets the rows of that data list whose columns equal the imported values and
structure fields of the same name, at most MAXROWS (when imported and above 0); a RETURN table gets one
success line. An unknown function is an error."""
import json, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

DATA = json.load(open(sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), "sap.json")))


def invoke(function, imports):
    keys = {k.upper(): v for k, v in imports["values"].items() if v != ""}
    for structure in imports["structures"].values():
        keys.update({k.upper(): v for k, v in structure.items() if v != ""})
    limit = int(keys.pop("MAXROWS", "0") or 0)
    tables = {}
    for table, source in function.get("reads", {}).items():
        rows = [r for r in DATA["data"][source] if all(str(r[k]) == v for k, v in keys.items() if k in r)]
        tables[table] = rows[:limit] if limit > 0 else rows
    if any(p["name"] == "RETURN" for p in function["parameters"]):
        tables["RETURN"] = [{"TYPE": "S", "MESSAGE": "%d rows read" % sum(len(t) for t in tables.values())}]
    return {"values": {}, "structures": {}, "tables": tables}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def function(self):
        name = self.path.split("/")[2]
        if name not in DATA["functions"]:
            self.answer(404, {"error": "Function %s not found" % name})
            return None
        return DATA["functions"][name]

    def do_GET(self):
        function = self.function()
        if function:
            self.answer(200, {"parameters": function["parameters"]})

    def do_POST(self):
        imports = json.loads(self.rfile.read(int(self.headers["Content-Length"])))
        function = self.function()
        if function:
            self.answer(200, invoke(function, imports))

    def log_message(self, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
