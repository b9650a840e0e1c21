# Stand-in for SQL Server: runs the DAL's stored procedures over TDS on 127.0.0.1:1433, in memory.
import io, itertools, json, socket, struct, threading

rows, ids = {}, itertools.count(1)

def insert_service_log(p):
    rows[n := next(ids)] = p
    return n

def update_logs(p):
    rows[p['@Id']]['@ResMessage'] = p['@ResMessage']
    return 0

procs = {'sp_TPA_InsertServiceLog': insert_service_log, 'SP_UpdateLogs': update_logs}

def num(r, fmt):
    fmt = '<' + fmt
    return struct.unpack(fmt, r.read(struct.calcsize(fmt)))[0]

def text(r, chars):
    return r.read(chars * 2).decode('utf-16-le')

def value(r):
    if num(r, 'B') == 0x26:
        return num(r, '2xi')
    maxlen = num(r, 'H5x')
    if maxlen < 0xFFFF:
        return text(r, num(r, 'H') // 2)
    r.read(8)
    data = b''
    while n := num(r, 'I'):
        data += r.read(n)
    return data.decode('utf-16-le')

def rpc(body):
    r = io.BytesIO(body)
    r.read(num(r, 'I') - 4)
    name = text(r, num(r, 'H'))
    r.read(2)
    params = {}
    while r.tell() < len(body):
        key = text(r, num(r, 'B'))
        r.read(1)
        params[key] = value(r)
    result = procs[name](params)
    print(name, json.dumps(params, sort_keys=True), result, flush=True)
    return struct.pack('<BiBHHQ', 0x79, result, 0xFE, 0, 0, 0)

answers = {
    0x12: bytes([0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2]),
    0x10: bytes([0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0, 0xAD, 18, 0, 1, 0x74, 0, 0, 4, 4])
          + 'stub'.encode('utf-16-le') + bytes([15, 0, 0, 0, 0xFD] + [0] * 12)}

def serve(conn):
    with conn, conn.makefile('rb') as f:
        while header := f.read(8):
            kind, status, length = struct.unpack('>BBH4x', header)
            body = f.read(length - 8)
            while not status & 1:
                status, length = struct.unpack('>xBH4x', f.read(8))
                body += f.read(length - 8)
            answer = rpc(body) if kind == 3 else answers[kind]
            conn.sendall(struct.pack('>BBHI', 4, 1, len(answer) + 8, 1 << 8) + answer)

server = socket.create_server(('127.0.0.1', 1433))
while True:
    threading.Thread(target=serve, args=(server.accept()[0],), daemon=True).start()
