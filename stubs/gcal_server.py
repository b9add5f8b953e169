#!/usr/bin/env python3
"""Stand-in for Google Calendar's GData server and its ClientLogin sign-in, for GCalEditor's start
command and tests: the events of one calendar, kept in memory while it runs.
Usage: gcal_server.py PORT PAGE_SIZE   (listens on 127.0.0.1)"""
import sys
import uuid
import xml.etree.ElementTree as ET
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlencode, urlsplit

ATOM = "http://www.w3.org/2005/Atom"
GD = "http://schemas.google.com/g/2005"
FEED = "/calendar/feeds/default/private/full"
ET.register_namespace("", ATOM)
ET.register_namespace("gd", GD)

TOKEN = uuid.uuid4().hex
PAGE_SIZE = int(sys.argv[2])
events = {}  # id -> Atom entry, in the order they were added


def moment(text):
    """An ISO 8601 time as an aware datetime; a date alone or a time without offset counts as UTC."""
    t = datetime.fromisoformat(text)
    return t if t.tzinfo else t.replace(tzinfo=timezone.utc)


def start_of(entry):
    when = entry.find(f"{{{GD}}}when")
    return moment(when.get("startTime")) if when is not None else None


class Handler(BaseHTTPRequestHandler):
    def log_message(self, *args):
        pass

    def answer(self, code, body=b"", ctype="application/atom+xml; charset=UTF-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def read_body(self):
        return self.rfile.read(int(self.headers.get("Content-Length", 0)))

    def signed_in(self):
        if self.headers.get("Authorization") == "GoogleLogin auth=" + TOKEN:
            return True
        self.answer(401, b"Token invalid", "text/plain")
        return False

    def event_id(self):
        """The id at the end of an entry's URL, or None for any other path."""
        path = urlsplit(self.path).path
        return path[len(FEED) + 1:] if path.startswith(FEED + "/") else None

    def stored(self, entry, eid):
        """Gives the entry its id and edit link, keeps it and returns it as Atom bytes."""
        url = f"http://{self.headers['Host']}{FEED}/{eid}"
        for old in entry.findall(f"{{{ATOM}}}id") + [
                l for l in entry.findall(f"{{{ATOM}}}link") if l.get("rel") == "edit"]:
            entry.remove(old)
        ET.SubElement(entry, f"{{{ATOM}}}id").text = url
        ET.SubElement(entry, f"{{{ATOM}}}link", rel="edit", type="application/atom+xml", href=url)
        events[eid] = entry
        return ET.tostring(entry, encoding="utf-8", xml_declaration=True)

    def do_POST(self):
        path = urlsplit(self.path).path
        if path == "/accounts/ClientLogin":
            self.read_body()
            token = f"SID={uuid.uuid4().hex}\nLSID={uuid.uuid4().hex}\nAuth={TOKEN}\n"
            self.answer(200, token.encode(), "text/plain")
        elif path == FEED:
            if self.signed_in():
                self.answer(201, self.stored(ET.fromstring(self.read_body()), uuid.uuid4().hex))
        else:
            self.answer(404)

    def do_PUT(self):
        eid = self.event_id()
        if self.signed_in():
            if eid in events:
                self.answer(200, self.stored(ET.fromstring(self.read_body()), eid))
            else:
                self.answer(404)

    def do_DELETE(self):
        eid = self.event_id()
        if self.signed_in():
            self.answer(200 if events.pop(eid, None) is not None else 404)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != FEED:
            return self.answer(404)
        if not self.signed_in():
            return
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        low = moment(query["start-min"]) if "start-min" in query else None
        high = moment(query["start-max"]) if "start-max" in query else None
        found = [e for e in events.values() if (start := start_of(e)) is not None
                 and (low is None or start >= low) and (high is None or start < high)]
        first = int(query.get("start-index", 1))
        size = int(query.get("max-results", PAGE_SIZE))
        here = f"http://{self.headers['Host']}{FEED}"
        feed = ET.Element(f"{{{ATOM}}}feed")
        ET.SubElement(feed, f"{{{ATOM}}}id").text = here
        ET.SubElement(feed, f"{{{ATOM}}}title").text = "calendar"
        ET.SubElement(feed, f"{{{ATOM}}}updated").text = datetime.now(timezone.utc).isoformat()
        if first - 1 + size < len(found):
            query.update({"start-index": str(first + size), "max-results": str(size)})
            ET.SubElement(feed, f"{{{ATOM}}}link", rel="next", type="application/atom+xml",
                          href=here + "?" + urlencode(query))
        feed.extend(found[first - 1:first - 1 + size])
        self.answer(200, ET.tostring(feed, encoding="utf-8", xml_declaration=True))


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
