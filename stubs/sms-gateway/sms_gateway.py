# Stand-in for the outside SMS gateway (urn:SmsGateway) that EMSWS.SMS calls through the SMSWR proxy:
# a small SOAP (RPC/encoded) server on 127.0.0.1 answering connect, sendBrandedSmsMessage,
# getCurrentBalance and disconnect. Each message sent is appended, one JSON line per mobile, to STORE;
# the balance is START less one unit per line. Usage: sms_gateway.py PORT STORE USER PASSWORD START
import json, sys, uuid, xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

port, store, user, password, start = sys.argv[1:6]
connections = set()
ENV = ('<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
       'xmlns:xsd="http://www.w3.org/2001/XMLSchema"><soap:Body soap:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/">%s</soap:Body></soap:Envelope>')

def local(e): return e.tag.rsplit('}', 1)[-1]

def balance():
    try: sent = sum(1 for _ in open(store))
    except FileNotFoundError: sent = 0
    return float(start) - sent

def call(body):
    op = body[0]
    args = {local(a): a for a in op}
    if local(op) == 'connect':
        if (args['in0'].text, args['in1'].text) != (user, password): raise ValueError('wrong account')
        cid = uuid.uuid4().hex; connections.add(cid); return op, 'string', cid
    if args['in0'].text not in connections: raise ValueError('not connected')
    if local(op) == 'disconnect':
        connections.discard(args['in0'].text); return op, 'boolean', 'true'
    if local(op) == 'getCurrentBalance':
        return op, 'double', repr(balance())
    if local(op) == 'sendBrandedSmsMessage':
        ids = {e.get('id'): e for e in body.iter() if e.get('id')}
        deref = lambda e: ids.get((e.get('href') or '')[1:], e)
        msg = {local(f): deref(f) for f in deref(args['in1'])}
        with open(store, 'a') as f:
            for m in deref(msg['mobiles']):
                f.write(json.dumps({'to': m.text, 'from': msg['senderId'].text, 'message': msg['message'].text}) + '\n')
        return op, 'string', uuid.uuid4().hex
    raise ValueError('operation not supported: ' + local(op))

class Handler(BaseHTTPRequestHandler):
    def reply(self, code, text):
        data = text.encode(); self.send_response(code)
        self.send_header('Content-Type', 'text/xml; charset=utf-8'); self.send_header('Content-Length', str(len(data)))
        self.end_headers(); self.wfile.write(data)

    def do_GET(self): self.reply(200, '<gateway/>')

    def do_POST(self):
        root = ET.fromstring(self.rfile.read(int(self.headers['Content-Length'])))
        body = next(e for e in root if local(e) == 'Body')
        try:
            op, t, v = call(body)
            self.reply(200, ENV % ('<ns:%sResponse xmlns:ns="urn:SmsGateway"><%sReturn xsi:type="xsd:%s">%s</%sReturn></ns:%sResponse>'
                                   % (local(op), local(op), t, v, local(op), local(op))))
        except Exception as ex:
            self.reply(500, ENV % ('<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>' % ex))

ThreadingHTTPServer(('127.0.0.1', int(port)), Handler).serve_forever()
