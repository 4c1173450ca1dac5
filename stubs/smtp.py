#!/usr/bin/python3
# Servidor de prueba que reemplaza a smtp.gmail.com en esta maquina: escucha en localhost:587,
# ofrece STARTTLS, acepta cualquier login y guarda cada mensaje en el Maildir que recibe como argumento.
import os, signal, ssl, subprocess, sys
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

#Creamos el certificado una sola vez y hacemos que Mono confie en el
if not os.path.exists("cert.pem"):
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-keyout", "key.pem", "-out", "cert.pem",
                    "-subj", "/CN=localhost/O=prueba %d" % os.getpid()], check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    subprocess.run(["cert-sync", "--user", "cert.pem"], check=True, stdout=subprocess.DEVNULL)

#Mono negocia TLS 1.0
contexto = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
contexto.set_ciphers("DEFAULT:@SECLEVEL=0")
contexto.load_cert_chain("cert.pem", "key.pem")

Controller(Mailbox(sys.argv[1]), hostname="localhost", port=587, tls_context=contexto,
           authenticator=lambda *datos: AuthResult(success=True)).start()
print("Escuchando en localhost:587", flush=True)
signal.pause()
