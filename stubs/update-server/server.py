# Stand-in for the update server updates.example: serves the files of www/ on 127.0.0.1,
# over http on port 80 and over https on port 443 with the certificate made by start.sh.
import functools, http.server, os, ssl, threading

here = os.path.dirname(os.path.abspath(__file__))
handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=os.path.join(here, "www"))

http_server = http.server.ThreadingHTTPServer(("127.0.0.1", 80), handler)
https_server = http.server.ThreadingHTTPServer(("127.0.0.1", 443), handler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(os.path.join(here, "cert.pem"), os.path.join(here, "key.pem"))
https_server.socket = context.wrap_socket(https_server.socket, server_side=True)

threading.Thread(target=http_server.serve_forever, daemon=True).start()
print("update server stand-in on 127.0.0.1:80 and :443", flush=True)
https_server.serve_forever()
