#!/usr/bin/env python3
"""Small FTP server on 127.0.0.1 that stands in for a feed's FTP host (the product feed postprocessors upload to it).

One user, passive data connections (PASV and EPSV), binary transfers: STOR writes the file under FOLDER, RETR reads it,
NLST/LIST list it, SIZE and DELE; the working directory is kept per session (CWD, PWD). Wrong credentials get 530.
Usage: ftp.py PORT USER PASSWORD FOLDER"""
import os, socket, socketserver, sys

port, user, password, root = int(sys.argv[1]), sys.argv[2], sys.argv[3], os.path.abspath(sys.argv[4])
os.makedirs(root, exist_ok=True)


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())

    def local(self, path):
        full = os.path.normpath(os.path.join(root, os.path.join(self.cwd, path).lstrip("/")))
        return full if full == root or full.startswith(root + os.sep) else None

    def passive(self):
        self.listener = socket.socket()
        self.listener.bind(("127.0.0.1", 0))
        self.listener.listen(1)
        return self.listener.getsockname()[1]

    def data(self):
        conn, _ = self.listener.accept()
        self.listener.close()
        self.listener = None
        return conn

    def handle(self):
        self.cwd, self.name, self.logged, self.listener = "/", None, False, None
        self.reply("220 FTP stand-in ready")
        for raw in self.rfile:
            line = raw.decode("utf-8", "replace").rstrip("\r\n")
            cmd, _, arg = line.partition(" ")
            cmd = cmd.upper()
            if cmd == "USER":
                self.name = arg
                self.reply("331 Password required")
            elif cmd == "PASS":
                self.logged = self.name == user and arg == password
                self.reply("230 Logged in" if self.logged else "530 Login incorrect")
            elif cmd == "QUIT":
                self.reply("221 Bye")
                return
            elif cmd in ("FEAT",):
                self.reply("211-Features:\r\n EPSV\r\n PASV\r\n SIZE\r\n UTF8\r\n211 End")
            elif cmd in ("SYST",):
                self.reply("215 UNIX Type: L8")
            elif cmd in ("NOOP", "OPTS", "TYPE", "MODE", "STRU"):
                self.reply("200 OK")
            elif not self.logged:
                self.reply("530 Not logged in")
            elif cmd == "PWD":
                self.reply('257 "%s"' % self.cwd)
            elif cmd == "CWD":
                target = self.local(arg)
                if target and os.path.isdir(target):
                    rel = os.path.relpath(target, root)
                    self.cwd = "/" if rel == "." else "/" + rel
                    self.reply("250 OK")
                else:
                    self.reply("550 No such directory")
            elif cmd == "PASV":
                p = self.passive()
                self.reply("227 Entering Passive Mode (127,0,0,1,%d,%d)" % (p // 256, p % 256))
            elif cmd == "EPSV":
                self.reply("229 Entering Extended Passive Mode (|||%d|)" % self.passive())
            elif cmd in ("STOR", "RETR", "NLST", "LIST", "MLSD") and not self.listener:
                self.reply("425 Use PASV first")
            elif cmd == "STOR":
                target = self.local(arg)
                if not target or not os.path.isdir(os.path.dirname(target)):
                    self.reply("553 Bad file name")
                    continue
                self.reply("150 Ready")
                with self.data() as conn, open(target, "wb") as out:
                    while True:
                        chunk = conn.recv(65536)
                        if not chunk:
                            break
                        out.write(chunk)
                self.reply("226 Stored")
            elif cmd == "RETR":
                target = self.local(arg)
                if not target or not os.path.isfile(target):
                    self.reply("550 No such file")
                    continue
                self.reply("150 Sending")
                with self.data() as conn, open(target, "rb") as src:
                    conn.sendall(src.read())
                self.reply("226 Sent")
            elif cmd in ("NLST", "LIST", "MLSD"):
                folder = self.local(arg if arg and not arg.startswith("-") else ".")
                names = sorted(os.listdir(folder)) if folder and os.path.isdir(folder) else []
                self.reply("150 Listing")
                with self.data() as conn:
                    conn.sendall("".join(n + "\r\n" for n in names).encode())
                self.reply("226 Done")
            elif cmd == "SIZE":
                target = self.local(arg)
                if target and os.path.isfile(target):
                    self.reply("213 %d" % os.path.getsize(target))
                else:
                    self.reply("550 No such file")
            elif cmd == "DELE":
                target = self.local(arg)
                if target and os.path.isfile(target):
                    os.remove(target)
                    self.reply("250 Deleted")
                else:
                    self.reply("550 No such file")
            else:
                self.reply("502 Not implemented")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


Server(("127.0.0.1", port), Session).serve_forever()
