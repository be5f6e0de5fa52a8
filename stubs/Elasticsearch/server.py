#!/usr/bin/env python3
"""Stand-in for an Elasticsearch 7 server (no Elasticsearch or OpenSearch can be had on these machines).

Serves the REST calls that NEST 7.17.5 makes for the search providers, on 127.0.0.1: index creation with
mappings and aliases, _bulk and single-document indexing, get and delete, _search and _count with the
query forms the providers build, sort, from/size, terms and range aggregations, and completion and term
suggestions. Documents are kept in memory per index and every answer is computed from them. Each answer
carries X-Elastic-Product: Elasticsearch, which NEST checks on its first call.

    python3 stubs/Elasticsearch/server.py [port] [data folder]
    (port: default 9200; the provider's address setting points here)

With a data folder, each index (settings, mappings, aliases, documents) is kept there as <index>.json,
written after each request that changes it (to a temporary file, then renamed over the old one, so that a
kill leaves the last whole state) and read at the start, as Elasticsearch keeps its indexes across restarts.
"""
import json, os, re, sys, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs, unquote

lock = threading.Lock()
indices = {}   # name -> {"docs": {id: source}, "mappings": {}, "settings": {}, "aliases": set(), "seq": 0}
data_folder = None
changed = set()  # the indices a request changed, written to the data folder before it is answered


def load():
    for file in sorted(os.listdir(data_folder)):
        if file.endswith(".json"):
            with open(os.path.join(data_folder, file), encoding="utf-8") as stored:
                index = json.load(stored)
            indices[file[:-len(".json")]] = dict(index, aliases=set(index["aliases"]))


def save():
    for name in changed:
        path = os.path.join(data_folder, name + ".json")
        if name not in indices:
            if os.path.exists(path):
                os.remove(path)
            continue
        with open(path + ".tmp", "w", encoding="utf-8") as stored:
            json.dump(dict(indices[name], aliases=sorted(indices[name]["aliases"])), stored)
        os.replace(path + ".tmp", path)


def resolve(names):
    """Index names, aliases and wildcards (comma separated) to the existing index names."""
    found = []
    for name in (names or "_all").split(","):
        if name in ("_all", "*"):
            found.extend(indices)
            continue
        pattern = re.compile("^" + re.escape(name).replace("\\*", ".*") + "$")
        for index, data in indices.items():
            if pattern.match(index) or name in data["aliases"]:
                found.append(index)
    return sorted(set(found))


def field_values(doc, path):
    """All values at a dotted path, through lists and nested objects."""
    values = [doc]
    for part in path.split("."):
        following = []
        for value in values:
            if isinstance(value, list):
                value = [v.get(part) for v in value if isinstance(v, dict)]
                following.extend(x for x in value if x is not None)
            elif isinstance(value, dict) and part in value:
                following.append(value[part])
        values = following
    flat = []
    for value in values:
        flat.extend(value if isinstance(value, list) else [value])
    return [v for v in flat if v is not None]


def norm(value):
    """A term as the index keeps it: text in lower case, a number as its text (100 and "100" are one term)."""
    if isinstance(value, (int, float)) and not isinstance(value, bool):
        return str(int(value)) if float(value).is_integer() else repr(float(value))
    return str(value).lower() if isinstance(value, (str, bool)) else value


def tokens(text):
    return re.findall(r"\w+", str(text).lower())


def field_name(field):
    field = re.sub(r"\^[\d.]+$", "", field)
    return re.sub(r"\.(keyword|raw|sort|ngram|search)$", "", field)


def analysis(index):
    """The index's synonym and stop filters (settings.analysis.filter), as every text field's analyzer
    applies them here: a word maps to its group's first word ("a, b") or to the right side ("a => b"),
    and stop words are dropped. Rules of several words in one term are left out."""
    settings = indices.get(index, {}).get("settings", {})
    filters = (settings.get("analysis") or settings.get("index", {}).get("analysis") or {}).get("filter", {})
    canon, stop = {}, set()
    for spec in filters.values():
        if spec.get("type") in ("synonym", "synonym_graph"):
            for rule in spec.get("synonyms") or []:
                left, arrow, right = rule.partition("=>")
                words = [t[0] for t in (tokens(x) for x in left.split(",")) if len(t) == 1]
                target = tokens(right) if arrow else words[:1]
                if words and len(target) == 1:
                    canon.update((w, target[0]) for w in words)
        elif spec.get("type") == "stop" and isinstance(spec.get("stopwords"), list):
            stop.update(str(w).lower() for w in spec["stopwords"])
    return lambda words: [canon.get(w, w) for w in words if w not in stop]


def text_match(doc, field, query, operator="or", prefix=False):
    analyze = analysis(doc.get("_index"))
    words = analyze(tokens(query))
    if not words:
        return False
    have = set()
    for value in field_values(doc, field_name(field)):
        have.update(analyze(tokens(value)))
    hits = [any(h.startswith(w) for h in have) if prefix else w in have for w in words]
    return all(hits) if operator.lower() == "and" else any(hits)


def fields_of(spec, doc):
    names = []
    for field in spec or ["*"]:
        if "*" in field:
            names.extend(k for k in doc if re.match("^" + field.replace("*", ".*") + "$", k))
        else:
            names.append(field)
    return names


def compare(value, op, bound):
    try:
        value, bound = float(value), float(bound)
    except (TypeError, ValueError):
        value, bound = str(value), str(bound)
    return {"gt": value > bound, "gte": value >= bound, "lt": value < bound, "lte": value <= bound}[op]


def matches(doc, query):
    """True when doc satisfies the query (scoring is left to sort and boosts)."""
    if not query:
        return True
    kind, body = next(iter(query.items()))
    if kind == "match_all":
        return True
    if kind == "match_none":
        return False
    if kind == "bool":
        def clauses(name):
            c = body.get(name, [])
            return c if isinstance(c, list) else [c]
        must = clauses("must") + clauses("filter")
        should = clauses("should")
        if not all(matches(doc, q) for q in must):
            return False
        if any(matches(doc, q) for q in clauses("must_not")):
            return False
        if should:
            minimum = body.get("minimum_should_match", 0 if must else 1)
            return sum(matches(doc, q) for q in should) >= int(minimum)
        return True
    if kind in ("term", "terms"):
        field, wanted = next((k, v) for k, v in body.items() if k != "boost")
        if kind == "term":
            wanted = [wanted["value"] if isinstance(wanted, dict) else wanted]
        wanted = {norm(w) for w in wanted}
        return any(norm(v) in wanted for v in field_values(doc, field_name(field)))
    if kind == "ids":
        return doc.get("_id") in body.get("values", [])
    if kind == "exists":
        return bool(field_values(doc, body["field"]))
    if kind == "range":
        field, bounds = next(iter(body.items()))
        return any(all(compare(v, op, b) for op, b in bounds.items() if op in ("gt", "gte", "lt", "lte"))
                   for v in field_values(doc, field_name(field)))
    if kind in ("match", "match_phrase", "match_phrase_prefix", "match_bool_prefix"):
        field, spec = next(iter(body.items()))
        spec = spec if isinstance(spec, dict) else {"query": spec}
        if field_name(field) in keywords:
            return any(norm(v) == norm(spec.get("query", "")) for v in field_values(doc, field_name(field)))
        operator = "and" if kind.startswith("match_phrase") else spec.get("operator", "or")
        return text_match(doc, field, spec.get("query", ""), operator, prefix=kind.endswith("prefix"))
    if kind in ("multi_match", "query_string", "simple_query_string"):
        text = body.get("query", "")
        operator = body.get("operator", body.get("default_operator", "or"))
        prefix = body.get("type") in ("phrase_prefix", "bool_prefix") or kind != "multi_match"
        return any(text_match(doc, f, text.replace("*", ""), operator, prefix) for f in fields_of(body.get("fields"), doc))
    if kind in ("prefix", "wildcard"):
        field, spec = next(iter(body.items()))
        value = str(spec.get("value", spec.get("wildcard", "")) if isinstance(spec, dict) else spec).lower()
        pattern = re.compile("^" + re.escape(value).replace("\\*", ".*").replace("\\?", ".") + ("" if kind == "wildcard" else ".*") + "$")
        return any(pattern.match(str(v).lower()) for v in field_values(doc, field_name(field)))
    if kind == "nested":
        path = body["path"]
        items = field_values(doc, path)
        inner = body.get("query")
        return any(matches(dict(doc, **{path: item}), inner) or matches(item, strip(inner, path)) for item in items)
    if kind in ("function_score", "constant_score", "boosting", "dis_max"):
        inner = body.get("query") or body.get("filter") or body.get("positive")
        if kind == "dis_max":
            return any(matches(doc, q) for q in body.get("queries", []))
        return matches(doc, inner)
    raise ValueError("query [%s] is not served by this stand-in" % kind)


def strip(query, path):
    """The nested query with its field names taken relative to the nested path."""
    return json.loads(json.dumps(query).replace('"%s.' % path, '"'))


def score(doc, query):
    """Relevance as the count of matching should/must clauses times their boosts, plus function weights."""
    if not query:
        return 1.0
    kind, body = next(iter(query.items()))
    if kind == "bool":
        total = 1.0
        for name in ("must", "should"):
            c = body.get(name, [])
            for q in c if isinstance(c, list) else [c]:
                if matches(doc, q):
                    total += score(doc, q)
        return total * float(body.get("boost", 1))
    if kind == "function_score":
        total = score(doc, body.get("query"))
        for function in body.get("functions", []):
            if matches(doc, function.get("filter")):
                if "weight" in function:
                    total += float(function["weight"])
                if "field_value_factor" in function:
                    factor = function["field_value_factor"]
                    values = field_values(doc, factor["field"]) or [factor.get("missing", 0)]
                    total += float(values[0] or 0) * float(factor.get("factor", 1))
        return total
    if kind == "multi_match":
        # Each matching field adds its boost ("shortDescription^5"): summed for most_fields and
        # cross_fields, the best one otherwise.
        prefix = body.get("type") in ("phrase_prefix", "bool_prefix")
        weights = [float(f.partition("^")[2] or 1) for f in fields_of(body.get("fields"), doc)
                   if text_match(doc, f, str(body.get("query", "")).replace("*", ""), body.get("operator", "or"), prefix)]
        combined = sum(weights) if body.get("type") in ("most_fields", "cross_fields") else max(weights, default=0.0)
        return float(body.get("boost", 1)) * combined
    spec = next(iter(body.values())) if isinstance(body, dict) and body else None
    boost = body.get("boost", spec.get("boost", 1) if isinstance(spec, dict) else 1) if isinstance(body, dict) else 1
    return float(boost or 1)


def sort_key(doc, field, order):
    values = field_values(doc, field_name(field))
    if not values:
        return (1, 0)
    value = min(values) if order == "asc" else max(values)
    try:
        return (0, float(value))
    except (TypeError, ValueError):
        return (0, str(value).lower())


def aggregate(docs, aggs, typed=False):
    """Aggregation answers; with typed_keys (as NEST asks) each name is prefixed by its kind."""
    result = {}
    for name, spec in (aggs or {}).items():
        sub = spec.get("aggs") or spec.get("aggregations")
        kind = next(k for k in spec if k not in ("aggs", "aggregations", "meta"))
        if "terms" in spec:
            terms = spec["terms"]
            counts = {}
            for doc in docs:
                for value in set(map(lambda v: json.dumps(v), field_values(doc, field_name(terms["field"])))):
                    counts.setdefault(value, []).append(doc)
            buckets = [dict({"key": json.loads(key), "doc_count": len(members)}, **aggregate(members, sub))
                       for key, members in sorted(counts.items(), key=lambda kv: (-len(kv[1]), kv[0]))]
            # "order": by the count, the key or a metric sub-aggregation's value, e.g. [{"max_score": "desc"}].
            orders = terms.get("order") or []
            for order in reversed(orders if isinstance(orders, list) else [orders]):
                by, direction = next(iter(order.items()))
                value = (lambda b: b["doc_count"]) if by == "_count" else (lambda b: b["key"]) if by in ("_key", "_term") \
                    else (lambda b: b[by]["value"] if b[by]["value"] is not None else float("-inf"))
                buckets.sort(key=value, reverse=direction == "desc")
            buckets = [dict({"key": json.loads(key), "doc_count": len(counts[key])}, **aggregate(counts[key], sub, typed))
                       for key in (json.dumps(b["key"]) for b in buckets[:int(terms.get("size", 10))])]
            result[name] = {"doc_count_error_upper_bound": 0, "sum_other_doc_count": 0, "buckets": buckets}
        elif "range" in spec:
            field = spec["range"]["field"]
            buckets = []
            for r in spec["range"]["ranges"]:
                members = [d for d in docs if any((r.get("from") is None or float(v) >= r["from"]) and (r.get("to") is None or float(v) < r["to"]) for v in field_values(d, field))]
                bucket = {"key": r.get("key", "%s-%s" % (r.get("from", "*"), r.get("to", "*"))), "doc_count": len(members)}
                bucket.update({k: r[k] for k in ("from", "to") if k in r})
                bucket.update(aggregate(members, sub, typed))
                buckets.append(bucket)
            result[name] = {"buckets": buckets}
        elif "filter" in spec:
            members = [d for d in docs if matches(d, spec["filter"])]
            result[name] = dict({"doc_count": len(members)}, **aggregate(members, sub, typed))
        elif "nested" in spec or "reverse_nested" in spec:
            result[name] = dict({"doc_count": len(docs)}, **aggregate(docs, sub, typed))
        elif any(k in spec for k in ("min", "max", "avg", "sum")):
            op = next(k for k in ("min", "max", "avg", "sum") if k in spec)
            # A script of "_score" (as the brand search asks) takes each document's score.
            values = [d.get("_score", 1.0) for d in docs] if "field" not in spec[op] \
                else [float(v) for d in docs for v in field_values(d, spec[op]["field"])]
            value = {"min": min, "max": max, "sum": sum, "avg": lambda v: sum(v) / len(v)}[op](values) if values else None
            result[name] = {"value": value}
        elif "top_hits" in spec:
            size = int(spec["top_hits"].get("size", 3))
            best = sorted(docs, key=lambda d: -d.get("_score", 1.0))
            result[name] = {"hits": {"total": {"value": len(docs), "relation": "eq"}, "max_score": max([d.get("_score", 1.0) for d in docs], default=None),
                                     "hits": [hit(d, d.get("_score", 1.0)) for d in best[:size]]}}
        if typed and name in result:
            if kind == "terms":
                keys = [b["key"] for b in result[name]["buckets"]]
                kind = "sterms" if not keys or any(isinstance(k, str) for k in keys) else ("lterms" if all(isinstance(k, int) for k in keys) else "dterms")
            result[kind + "#" + name] = result.pop(name)
    return result


def suggest(docs, suggestions, typed=False):
    result = {}
    for name, spec in (suggestions or {}).items():
        text = spec.get("prefix", spec.get("text", suggestions.get("text", "")))
        entry = {"text": text, "offset": 0, "length": len(text or ""), "options": []}
        if "completion" in spec:
            field = spec["completion"]["field"]
            seen = set()
            for doc in docs:
                for value in field_values(doc, field):
                    inputs = value.get("input", []) if isinstance(value, dict) else value
                    for candidate in inputs if isinstance(inputs, list) else [inputs]:
                        if str(candidate).lower().startswith(str(text).lower()) and candidate not in seen:
                            seen.add(candidate)
                            entry["options"].append(dict(hit(doc, 1.0), text=candidate))
            entry["options"] = entry["options"][:int(spec["completion"].get("size", 5))]
        elif "term" in spec or "phrase" in spec:
            field = field_name((spec.get("term") or spec.get("phrase"))["field"])
            vocabulary = {}
            for doc in docs:
                for value in field_values(doc, field):
                    for word in tokens(value):
                        vocabulary[word] = vocabulary.get(word, 0) + 1
            for word in tokens(text):
                if word not in vocabulary:
                    near = sorted((distance(word, w), -n, w) for w, n in vocabulary.items())
                    entry["options"] += [{"text": w, "score": 1.0 / (1 + d), "freq": -n} for d, n, w in near[:3] if d <= 2]
        kind = next((k for k in ("completion", "term", "phrase") if k in spec), "term")
        result[(kind + "#" + name) if typed else name] = [entry]
    return result


def distance(a, b):
    row = list(range(len(b) + 1))
    for i, ca in enumerate(a, 1):
        previous, row[0] = row[0], i
        for j, cb in enumerate(b, 1):
            previous, row[j] = row[j], min(row[j] + 1, row[j - 1] + 1, previous + (ca != cb))
    return row[-1]


def hit(doc, s):
    source = {k: v for k, v in doc.items() if not k.startswith("_")}
    return {"_index": doc["_index"], "_type": "_doc", "_id": doc["_id"], "_score": s, "_source": source}


keywords = set()  # the searched indices' keyword fields, which a match query takes whole


def search(names, body, params):
    docs = [dict(d, _index=i, _id=k) for i in resolve(names) for k, d in indices[i]["docs"].items()]
    keywords.clear()
    keywords.update(f for i in resolve(names) for f, m in indices[i]["mappings"].get("properties", {}).items() if m.get("type") == "keyword")
    query = body.get("query")
    found = [d for d in docs if matches(d, query)]
    scored = [(score(d, query), d) for d in found]
    post = body.get("post_filter")
    shown = [(s, d) for s, d in scored if matches(d, post)]
    sorts = body.get("sort") or []
    for spec in reversed(sorts if isinstance(sorts, list) else [sorts]):
        field, order = (spec, "asc") if isinstance(spec, str) else next(iter(spec.items()))
        order = order.get("order", "asc") if isinstance(order, dict) else order
        if field == "_score":
            shown.sort(key=lambda p: p[0], reverse=order != "asc")
        else:
            shown.sort(key=lambda p: sort_key(p[1], field, order), reverse=order == "desc")
    if not sorts:
        shown.sort(key=lambda p: -p[0])
    start = int(body.get("from", params.get("from", 0)))
    size = int(body.get("size", params.get("size", 10)))
    answer = {"took": 1, "timed_out": False, "_shards": {"total": 1, "successful": 1, "skipped": 0, "failed": 0},
              "hits": {"total": {"value": len(shown), "relation": "eq"}, "max_score": max([s for s, _ in shown], default=None),
                       "hits": [hit(d, s) for s, d in shown[start:start + size]]}}
    aggs = body.get("aggs") or body.get("aggregations")
    for s, d in scored:
        d["_score"] = s
    if aggs:
        answer["aggregations"] = aggregate([d for _, d in scored], aggs, params.get("typed_keys") == "true")
    if body.get("suggest"):
        answer["suggest"] = suggest(docs, body["suggest"], params.get("typed_keys") == "true")
    return answer


def write_index(name):
    """The index a write goes to: an alias of one index writes into that index, as Elasticsearch does."""
    if name not in indices:
        aliased = [index for index, data in indices.items() if name in data["aliases"]]
        if len(aliased) == 1:
            return aliased[0]
    return name


def put_doc(index, doc_id, source):
    index = write_index(index)
    data = indices.setdefault(index, {"docs": {}, "mappings": {}, "settings": {}, "aliases": set(), "seq": 0})
    data["seq"] += 1
    if doc_id is None:
        doc_id = "auto%d" % data["seq"]
    result = "updated" if doc_id in data["docs"] else "created"
    data["docs"][doc_id] = source
    changed.add(index)
    return {"_index": index, "_type": "_doc", "_id": doc_id, "_version": 1, "result": result, "_seq_no": data["seq"],
            "_primary_term": 1, "_shards": {"total": 1, "successful": 1, "failed": 0}}


def bulk(text, default_index):
    lines = [l for l in text.splitlines() if l.strip()]
    items, i = [], 0
    while i < len(lines):
        action, meta = next(iter(json.loads(lines[i]).items()))
        index = write_index(meta.get("_index", default_index))
        if action == "delete":
            existed = indices.get(index, {}).get("docs", {}).pop(meta.get("_id"), None) is not None
            changed.add(index)
            items.append({action: {"_index": index, "_id": meta.get("_id"), "status": 200 if existed else 404,
                                   "result": "deleted" if existed else "not_found"}})
            i += 1
            continue
        source = json.loads(lines[i + 1])
        if action == "update":
            current = indices.get(index, {}).get("docs", {}).get(meta.get("_id"), {})
            source = dict(current, **source.get("doc", {}))
        answer = put_doc(index, meta.get("_id"), source)
        items.append({action: dict(answer, status=201 if answer["result"] == "created" else 200)})
        i += 2
    return {"took": 1, "errors": False, "items": items}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, *args):
        pass

    def answer(self, status, body):
        if data_folder:
            save()
        changed.clear()
        data = json.dumps(body).encode() if body is not None else b""
        self.send_response(status)
        self.send_header("X-Elastic-Product", "Elasticsearch")
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def missing(self, index):
        self.answer(404, {"error": {"type": "index_not_found_exception", "reason": "no such index [%s]" % index,
                                    "index": index}, "status": 404})

    def handle_any(self):
        url = urlparse(self.path)
        params = {k: v[0] for k, v in parse_qs(url.query).items()}
        parts = [unquote(p) for p in url.path.split("/") if p]
        length = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(length).decode("utf-8") if length else ""
        method = self.command
        with lock:
            try:
                self.route(method, parts, params, raw)
            except Exception as error:  # the request is answered as Elasticsearch answers a bad one
                self.answer(400, {"error": {"type": "parsing_exception", "reason": str(error)}, "status": 400})

    def route(self, method, parts, params, raw):
        body = json.loads(raw) if raw.strip() and not parts[-1:] == ["_bulk"] else {}
        if not parts:
            return self.answer(200, {"name": "stand-in", "cluster_name": "stand-in", "cluster_uuid": "stand-in",
                                     "version": {"number": "7.17.5", "build_flavor": "default", "lucene_version": "8.11.1",
                                                 "minimum_wire_compatibility_version": "6.8.0",
                                                 "minimum_index_compatibility_version": "6.0.0-beta1"},
                                     "tagline": "You Know, for Search"})
        head = parts[0]
        if head == "_bulk":
            return self.answer(200, bulk(raw, None))
        if head == "_cluster":
            return self.answer(200, {"cluster_name": "stand-in", "status": "green", "number_of_nodes": 1})
        if head == "_cat" and parts[1:2] == ["indices"]:
            return self.answer(200, [{"index": n, "health": "green", "status": "open", "docs.count": str(len(d["docs"]))} for n, d in sorted(indices.items())])
        if head in ("_alias", "_aliases") and method in ("POST", "PUT"):
            for action in body.get("actions", []):
                kind, spec = next(iter(action.items()))
                for index in spec.get("indices", [spec.get("index")]):
                    for alias in spec.get("aliases", [spec.get("alias")]):
                        if index in indices:
                            (indices[index]["aliases"].add if kind == "add" else indices[index]["aliases"].discard)(alias)
                            changed.add(index)
                if kind == "remove_index" and indices.pop(spec.get("index"), None) is not None:
                    changed.add(spec["index"])
            return self.answer(200, {"acknowledged": True})
        if head in ("_alias", "_aliases", "_search", "_count", "_mapping", "_settings", "_refresh"):
            parts = ["_all"] + parts
        names, action = parts[0], parts[1] if len(parts) > 1 else None
        if action is None:
            if method == "PUT":
                if names in indices:
                    return self.answer(400, {"error": {"type": "resource_already_exists_exception", "reason": "index [%s] already exists" % names}, "status": 400})
                indices[names] = {"docs": {}, "mappings": body.get("mappings", {}), "settings": body.get("settings", {}),
                                  "aliases": set(body.get("aliases", {})), "seq": 0}
                # Milliseconds since the epoch, later for each newer index, as the index builder compares them.
                created = max([int(time.time() * 1000)] + [int(d["settings"].get("creation_date", 0)) + 1 for d in indices.values()])
                indices[names]["settings"]["creation_date"] = str(created)
                changed.add(names)
                return self.answer(200, {"acknowledged": True, "shards_acknowledged": True, "index": names})
            found = resolve(names)
            if not found:
                return self.missing(names)
            if method == "DELETE":
                for index in found:
                    indices.pop(index)
                changed.update(found)
                return self.answer(200, {"acknowledged": True})
            return self.answer(200, {i: {"aliases": {a: {} for a in indices[i]["aliases"]}, "mappings": indices[i]["mappings"],
                                         "settings": {"index": indices[i]["settings"]}} for i in found})
        found = resolve(names)
        if action == "_bulk":
            return self.answer(200, bulk(raw, names))
        if action in ("_doc", "_create", "_update") and len(parts) > 2 or (action == "_doc" and method == "POST"):
            doc_id = parts[2] if len(parts) > 2 else None
            index = found[0] if found else names
            if method in ("PUT", "POST"):
                source = body
                if action == "_update":
                    source = dict(indices.get(index, {}).get("docs", {}).get(doc_id, {}), **body.get("doc", {}))
                return self.answer(201, put_doc(index, doc_id, source))
            docs = indices.get(index, {}).get("docs", {})
            if method == "DELETE":
                existed = docs.pop(doc_id, None) is not None
                changed.add(index)
                return self.answer(200 if existed else 404, {"_index": index, "_id": doc_id, "result": "deleted" if existed else "not_found"})
            if doc_id in docs:
                return self.answer(200, {"_index": index, "_type": "_doc", "_id": doc_id, "_version": 1, "found": True, "_source": docs[doc_id]})
            return self.answer(404, {"_index": index, "_type": "_doc", "_id": doc_id, "found": False})
        # A wildcard that matches no index is no error (Elasticsearch's allow_no_indices).
        if not found and names != "_all" and "*" not in names and action not in ("_alias", "_aliases"):
            return self.missing(names)
        if action == "_search":
            return self.answer(200, search(",".join(found) or "_none_", body, params))
        if action == "_count":
            return self.answer(200, {"count": len([1 for i in found for d in indices[i]["docs"].values() if matches(d, body.get("query"))])})
        if action == "_delete_by_query":
            deleted = 0
            for index in found:
                docs = indices[index]["docs"]
                for doc_id in [k for k, d in docs.items() if matches(dict(d, _id=k), body.get("query"))]:
                    docs.pop(doc_id)
                    deleted += 1
                changed.add(index)
            return self.answer(200, {"took": 1, "deleted": deleted, "total": deleted, "failures": []})
        if action in ("_alias", "_aliases"):
            if len(parts) > 2 and method in ("PUT", "POST"):
                for index in found:
                    indices[index]["aliases"].add(parts[2])
                changed.update(found)
                return self.answer(200, {"acknowledged": True})
            if len(parts) > 2 and method == "DELETE":
                for index in found:
                    indices[index]["aliases"].discard(parts[2])
                changed.update(found)
                return self.answer(200, {"acknowledged": True})
            wanted = parts[2] if len(parts) > 2 else None
            answer = {i: {"aliases": {a: {} for a in indices[i]["aliases"] if wanted in (None, a)}} for i in (found or resolve(wanted or ""))}
            answer = {i: a for i, a in answer.items() if a["aliases"] or wanted is None}
            return self.answer(200 if answer else 404, answer)
        if action == "_mapping":
            if method in ("PUT", "POST"):
                for index in found:
                    indices[index]["mappings"].setdefault("properties", {}).update(body.get("properties", {}))
                changed.update(found)
                return self.answer(200, {"acknowledged": True})
            return self.answer(200, {i: {"mappings": indices[i]["mappings"]} for i in found})
        if action == "_settings":
            if method == "PUT":
                for index in found:
                    indices[index]["settings"].update(body.get("index", body))
                changed.update(found)
                return self.answer(200, {"acknowledged": True})
            return self.answer(200, {i: {"settings": {"index": indices[i]["settings"]}} for i in found})
        if action in ("_refresh", "_flush", "_forcemerge", "_open", "_close"):
            return self.answer(200, {"_shards": {"total": 1, "successful": 1, "failed": 0}, "acknowledged": True})
        return self.answer(400, {"error": {"type": "illegal_argument_exception", "reason": "%s %s is not served by this stand-in" % (method, self.path)}, "status": 400})

    do_GET = do_PUT = do_POST = do_DELETE = do_HEAD = handle_any


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 9200
    if len(sys.argv) > 2:
        data_folder = sys.argv[2]
        os.makedirs(data_folder, exist_ok=True)
        load()
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
