"""Stand-in for the quote service that ForisLib asks: answers the getQuote POST with the next quote
of the asked language from quotes.txt beside this file (language, text and author, tab-separated,
one a line), in the XML shape that Foris.GetQuote reads. Listens on 127.0.0.1 at the port given
as its argument; the program reaches it as its HTTP proxy."""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs
from xml.sax.saxutils import escape

QUOTES = {}
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'quotes.txt'), encoding='utf-8') as f:
    for line in f:
        if line.strip():
            lang, text, author = line.rstrip('\n').split('\t')
            QUOTES.setdefault(lang, []).append((text, author))
turns = {lang: 0 for lang in QUOTES}


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('ascii')
        form = parse_qs(body, keep_blank_values=True)
        lang = form.get('lang', ['ru'])[0]
        if form.get('method') != ['getQuote'] or lang not in QUOTES:
            self.send_error(400)
            return
        text, author = QUOTES[lang][turns[lang] % len(QUOTES[lang])]
        turns[lang] += 1
        reply = ('<?xml version="1.0" encoding="UTF-8"?>\n<forismatic><quote><quoteText>%s</quoteText>'
                 '<quoteAuthor>%s</quoteAuthor></quote></forismatic>\n' % (escape(text), escape(author)))
        data = reply.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=UTF-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
