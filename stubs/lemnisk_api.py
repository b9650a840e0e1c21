# Stand-in for the lemnisk data API on 127.0.0.1:8090: keeps each record that has a userid.
import json
from http.server import BaseHTTPRequestHandler, HTTPServer

records = []

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers['Content-Length'])).decode()
        record = json.loads(body)
        if record.get('userid'):
            records.append(record)
            status, answer = 200, {'message': 'success', 'id': str(len(records))}
        else:
            status, answer = 400, {'message': 'userid is required'}
        print(status, json.dumps(body), flush=True)
        self.send_response(status)
        self.end_headers()
        self.wfile.write(json.dumps(answer).encode())

HTTPServer(('127.0.0.1', 8090), Handler).serve_forever()
