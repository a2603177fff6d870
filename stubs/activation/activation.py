# Stand-in for the outside activation (licence) server named by the ActivationURL setting, on 127.0.0.1:
# answers the wizard's reachability probe (GET .../test.cfm) and refuses every call of the SasWR proxy
# (ActivationCom.cfc, SOAP RPC "Activation") with an empty licence. Usage: activation.py PORT
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

REFUSAL = ('<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
           'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body soap:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/">'
           '<ns:ActivationResponse xmlns:ns="http://ialda.com"><ActivationReturn xsi:type="xsd:string"></ActivationReturn>'
           '</ns:ActivationResponse></soap:Body></soap:Envelope>').encode()

class Handler(BaseHTTPRequestHandler):
    def reply(self, data):
        self.send_response(200); self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data))); self.end_headers(); self.wfile.write(data)

    def do_GET(self): self.reply(b'<activation/>')

    def do_POST(self):
        self.rfile.read(int(self.headers.get('Content-Length', 0))); self.reply(REFUSAL)

ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
