#!/usr/bin/env python3
"""Stand-in for the schedules server that OrarPreview posts each generated timetable to.

The real server can't be had. This one takes the same POST
(/BelroRio/TeacherUtilInsertJsonToDatabase.php, JSON with luni, marti, miercuri, joi, vineri
and themeId), stores the fields as one row in an sqlite file and answers 200.

The program names the server by its host, so start the program with
http_proxy=http://127.0.0.1:PORT: Mono's WebRequest then sends the request here with the
absolute URL, which this server accepts as well as a plain path.

    python3 stubs/schedules_server.py [--port 8765] [--db schedules.sqlite]
"""
import argparse
import json
import sqlite3
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

PATH = "/BelroRio/TeacherUtilInsertJsonToDatabase.php"
FIELDS = ("luni", "marti", "miercuri", "joi", "vineri", "themeId")


def open_db(path):
    db = sqlite3.connect(path)
    db.execute("CREATE TABLE IF NOT EXISTS orare (id INTEGER PRIMARY KEY, "
               + ", ".join(f + " TEXT" for f in FIELDS) + ")")
    return db


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if urlsplit(self.path).path != PATH:
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            orar = json.loads(body.decode("utf-8"))
            row = [str(orar[f]) for f in FIELDS]
        except (ValueError, KeyError, TypeError):
            self.send_error(400)
            return
        with self.server.db:
            self.server.db.execute("INSERT INTO orare (" + ", ".join(FIELDS) + ") VALUES ("
                                   + ", ".join("?" for _ in FIELDS) + ")", row)
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.end_headers()
        self.wfile.write(b'{"result":"ok"}')


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--db", default="schedules.sqlite")
    args = parser.parse_args()
    server = HTTPServer(("127.0.0.1", args.port), Handler)
    server.db = open_db(args.db)
    server.serve_forever()


if __name__ == "__main__":
    main()
