#!/usr/bin/env python3
# Stand-in for the SMTP server the program mails to (clsSendMail: usage and licence mails).
# Plain SMTP on 127.0.0.1: 220 banner, EHLO/HELO, AUTH LOGIN, MAIL, RCPT, DATA, RSET, NOOP, QUIT.
# AUTH LOGIN takes any user and password, except a user listed in the file "accounts" beside this
# file ("user password" a line), who needs that password as a real server would. Each message
# received is kept as <folder>/<timestamp>-<n>.eml (the DATA text, un-dot-stuffed). Nothing is
# relayed anywhere.
# Usage: python3 smtp_stub.py [port (default 2525)] [mail folder (default ./mail beside this file)]
# A multi-line reply (EHLO's) goes out a line at a time, as a real server's may arrive in several
# packets.
import base64
import datetime
import os
import socketserver
import sys
import threading
import time

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 2525
MAIL_DIR = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "mail")
HOST = "127.0.0.1"
ACCOUNTS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "accounts")

counter = 0
counter_lock = threading.Lock()


def log(text):
    print(datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S") + " " + text, flush=True)


def save_message(data):
    global counter
    with counter_lock:
        counter += 1
        n = counter
    os.makedirs(MAIL_DIR, exist_ok=True)
    name = datetime.datetime.now().strftime("%Y%m%d-%H%M%S") + "-" + str(n) + ".eml"
    path = os.path.join(MAIL_DIR, name)
    with open(path, "wb") as f:
        f.write(data)
    return path


def account_password(user):
    """The password a user listed in the accounts file needs; None for any other user."""
    try:
        with open(ACCOUNTS, encoding="utf-8") as f:
            for line in f:
                parts = line.split()
                if len(parts) == 2 and parts[0] == user:
                    return parts[1]
    except OSError:
        pass
    return None


class SmtpHandler(socketserver.StreamRequestHandler):
    def reply(self, text):
        for i, line in enumerate(text.split("\r\n")[:-1]):
            if i > 0:
                time.sleep(0.05)
            self.wfile.write((line + "\r\n").encode("ascii"))
            self.wfile.flush()

    def read_line(self):
        line = self.rfile.readline()
        if not line:
            return None
        return line.rstrip(b"\r\n")

    def handle(self):
        peer = "%s:%d" % self.client_address
        log(peer + " connected")
        mail_from = None
        rcpt_to = []
        self.reply("220 localhost ESMTP stand-in ready\r\n")
        try:
            while True:
                line = self.read_line()
                if line is None:
                    break
                text = line.decode("latin-1")
                log(peer + " C: " + text)
                cmd = text.split(" ", 1)[0].upper()
                if text.upper().startswith("MAIL FROM:"):
                    cmd = "MAIL"
                elif text.upper().startswith("RCPT TO:"):
                    cmd = "RCPT"

                if cmd == "EHLO":
                    self.reply("250-localhost\r\n250-AUTH LOGIN\r\n250-8BITMIME\r\n250 OK\r\n")
                elif cmd == "HELO":
                    self.reply("250 localhost\r\n")
                elif cmd == "AUTH":
                    parts = text.split()
                    if len(parts) < 2 or parts[1].upper() != "LOGIN":
                        self.reply("504 only AUTH LOGIN\r\n")
                        continue
                    if len(parts) < 3:
                        self.reply("334 VXNlcm5hbWU6\r\n")
                        user = self.read_line()
                        if user is None:
                            break
                    else:
                        user = parts[2].encode("ascii")
                    self.reply("334 UGFzc3dvcmQ6\r\n")
                    password = self.read_line()
                    if password is None:
                        break
                    try:
                        user_text = base64.b64decode(user).decode("latin-1")
                        password_text = base64.b64decode(password).decode("latin-1")
                    except Exception:
                        user_text = password_text = "?"
                    expected = account_password(user_text)
                    if expected is not None and password_text != expected:
                        log(peer + " AUTH LOGIN user=" + user_text + " wrong password")
                        self.reply("535 Authentication credentials invalid\r\n")
                        continue
                    log(peer + " AUTH LOGIN user=" + user_text)
                    self.reply("235 Authentication successful\r\n")
                elif cmd == "MAIL":
                    mail_from = text[10:].strip()
                    rcpt_to = []
                    self.reply("250 OK\r\n")
                elif cmd == "RCPT":
                    if mail_from is None:
                        self.reply("503 Need MAIL before RCPT\r\n")
                        continue
                    rcpt_to.append(text[8:].strip())
                    self.reply("250 OK\r\n")
                elif cmd == "DATA":
                    if mail_from is None or not rcpt_to:
                        self.reply("503 Need MAIL and RCPT before DATA\r\n")
                        continue
                    self.reply("354 End data with <CR><LF>.<CR><LF>\r\n")
                    lines = []
                    while True:
                        raw = self.rfile.readline()
                        if not raw:
                            return
                        body_line = raw.rstrip(b"\r\n")
                        if body_line == b".":
                            break
                        if body_line.startswith(b"."):
                            body_line = body_line[1:]
                        lines.append(body_line + b"\r\n")
                    path = save_message(b"".join(lines))
                    log(peer + " stored " + path + " from " + mail_from + " to " + ", ".join(rcpt_to))
                    mail_from = None
                    rcpt_to = []
                    self.reply("250 OK message stored\r\n")
                elif cmd == "RSET":
                    mail_from = None
                    rcpt_to = []
                    self.reply("250 OK\r\n")
                elif cmd == "NOOP":
                    self.reply("250 OK\r\n")
                elif cmd == "QUIT":
                    self.reply("221 Bye\r\n")
                    break
                else:
                    self.reply("502 Command not implemented\r\n")
        except (ConnectionError, OSError):
            pass
        log(peer + " closed")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    with Server((HOST, PORT), SmtpHandler) as server:
        log("SMTP stand-in listening on %s:%d, mail folder %s" % (HOST, PORT, MAIL_DIR))
        server.serve_forever()
