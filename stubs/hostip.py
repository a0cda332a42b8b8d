#!/usr/bin/env python3
"""Stand-in for the hostip.info web service, which this machine can't reach.
Serves GET /get_html.php?ip=...&position=true on 127.0.0.1, looking the address up
in the ranges of hostip.csv (first, last, country, code, city, latitude, longitude).
Usage: python3 stubs/hostip.py PORT"""
import csv, ipaddress, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'hostip.csv')) as f:
    RANGES = [(ipaddress.ip_address(r[0]), ipaddress.ip_address(r[1]), *r[2:]) for r in csv.reader(f)]


def lookup(ip, position):
    for first, last, country, code, city, lat, lon in RANGES:
        if ip.version == first.version and first <= ip <= last:
            lines = [f'Country: {country} ({code})', f'City: {city}', '']
            if position:
                lines += [f'Latitude: {lat}', f'Longitude: {lon}']
            break
    else:
        lines = ['Country: (Unknown Country?) (XX)', 'City: (Unknown City?)', '']
    return '\n'.join(lines + [f'IP: {ip}']) + '\n'


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != '/get_html.php':
            return self.send_error(404)
        query = parse_qs(url.query)
        try:
            ip = ipaddress.ip_address(query.get('ip', [''])[0])
        except ValueError:
            return self.send_error(400, 'not an IP address')
        body = lookup(ip, query.get('position') == ['true']).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
