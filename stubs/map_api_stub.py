#!/usr/bin/env python3
"""Stand-in for the two web map services that SDApp queries: the Baidu place search
(api.map.baidu.com/place/v2/search) and the AMap polygon search (restapi.amap.com/v3/place/polygon).
Not the real services. It runs as the program's HTTP proxy, so the URLs in the forms stay as written:

    python3 stubs/map_api_stub.py PLACES.csv PORT      (then http_proxy=http://127.0.0.1:PORT)

PLACES.csv has the header name,lng,lat,address,telephone,type,typecode. A place is found when it lies
inside the requested rectangle (min edge in, max edge out), its name or type holds the keyword, and,
for AMap, its typecode falls under one of the requested types; the matches are counted and cut to the
requested page.
"""
import csv
import hashlib
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape


def load_places(path):
    with open(path, encoding="utf-8", newline="") as f:
        return [dict(row, lng=float(row["lng"]), lat=float(row["lat"])) for row in csv.DictReader(f)]


def type_prefix(code):
    """A code ending in 00 pairs covers its sub-codes: 050000 covers 05xxxx, 050100 covers 0501xx."""
    while code.endswith("00"):
        code = code[:-2]
    return code


def find(places, lng1, lat1, lng2, lat2, keyword, types=""):
    """The places inside the rectangle of two opposite corners that match the keyword and types."""
    min_lng, max_lng = sorted((lng1, lng2))
    min_lat, max_lat = sorted((lat1, lat2))
    prefixes = [type_prefix(t.strip()) for t in types.split("|") if t.strip()]
    return [p for p in places
            if min_lng <= p["lng"] < max_lng and min_lat <= p["lat"] < max_lat
            and (keyword in p["name"] or keyword in p["type"])
            and (not prefixes or any(p["typecode"].startswith(prefix) for prefix in prefixes))]


def place_id(place, size):
    return hashlib.md5("{name},{lng},{lat}".format(**place).encode("utf-8")).hexdigest()[:size]


def xml(tag, text=""):
    return "<{0}>{1}</{0}>".format(tag, escape(str(text))) if text != "" else "<{0}/>".format(tag)


def baidu(places, query):
    min_lat, min_lng, max_lat, max_lng = (float(v) for v in query["bounds"].split(","))
    found = find(places, min_lng, min_lat, max_lng, max_lat, query.get("query", ""))
    size = int(query.get("page_size", "10"))
    page = found[int(query.get("page_num", "0")) * size:][:size]
    results = "".join(
        "<result>" + xml("name", p["name"]) + xml("address", p["address"]) + xml("telephone", p["telephone"])
        + xml("detail", 1) + xml("uid", place_id(p, 24))
        + "<location>" + xml("lat", p["lat"]) + xml("lng", p["lng"]) + "</location></result>" for p in page)
    return ("<PlaceSearchResponse>" + xml("status", 0) + xml("message", "ok") + xml("total", len(found))
            + ("<results>" + results + "</results>" if results else "<results/>") + "</PlaceSearchResponse>")


def amap(places, query):
    (lng1, lat1), (lng2, lat2) = ((float(v) for v in corner.split(",")) for corner in query["polygon"].split(";"))
    found = find(places, lng1, lat1, lng2, lat2, query.get("keywords", ""), query.get("types", ""))
    size = int(query.get("offset", "20"))
    page = found[(int(query.get("page", "1")) - 1) * size:][:size]
    pois = "".join(
        "<poi>" + xml("id", "B0" + place_id(p, 8).upper()) + xml("name", p["name"]) + xml("type", p["type"])
        + xml("typecode", p["typecode"]) + xml("biz_type") + xml("address", p["address"])
        + xml("location", "{0},{1}".format(p["lng"], p["lat"])) + xml("tel", p["telephone"]) + xml("distance")
        + xml("biz_ext") + xml("pname") + xml("adname") + xml("shopid") + "</poi>" for p in page)
    return ("<response>" + xml("status", 1) + xml("count", len(found)) + xml("info", "OK") + xml("infocode", 10000)
            + '<suggestion><keywords type="list"/><cities type="list"/></suggestion>'
            + ('<pois type="list">' + pois + "</pois>" if pois else '<pois type="list"/>') + "</response>")


SERVICES = {("api.map.baidu.com", "/place/v2/search"): baidu, ("restapi.amap.com", "/v3/place/polygon"): amap}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        service = SERVICES.get((host, url.path))
        if service is None:
            self.send_error(404)
            return
        query = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        body = ('<?xml version="1.0" encoding="UTF-8"?>' + service(self.server.places, query)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        # Chunked, as the services answer: Mono's WebClient frees the connection at the last chunk
        # even though the program never closes its response streams.
        self.send_header("Transfer-Encoding", "chunked")
        self.end_headers()
        self.wfile.write(b"%x\r\n%s\r\n0\r\n\r\n" % (len(body), body))


def main():
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2])), Handler)
    server.places = load_places(sys.argv[1])
    server.serve_forever()


if __name__ == "__main__":
    main()
