#!/usr/bin/env python3
"""Stand-in for the MiriTix portal (web site and client data service), for runs and tests.

It listens on 127.0.0.1 as an HTTP proxy (absolute-URI requests and CONNECT with TLS), so
MiriTix reaches www.miritix.example and the stores' hosts through http_proxy. Data comes from
data.json beside this file; members, logins and sessions are kept in memory.

    python3 portal.py [--port N] [--port-file F] [--version 1.0.0.0] [--setup FILE]
"""
import argparse, html, json, os, secrets, socket, ssl, subprocess, sys, tempfile, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, quote

PORTAL = "www.miritix.example"
HERE = os.path.dirname(os.path.abspath(__file__))


class Portal:
    def __init__(self, data, version, setup):
        self.categories, self.version, self.setup = data["categories"], version, setup
        self.sponsors = [dict(s, IsCoupon=False) for s in data["sponsors"]]
        self.sponsors += [dict(s, IsCoupon=True) for s in data["coupons"]]
        self.members = {m["ID"]: dict(m) for m in data["members"]}
        self.tokens = {}    # system ID -> member ID, bound at login
        self.online = {}    # system ID -> member ID, while logged in on that system
        self.sessions = {}  # session cookie -> [member ID, system ID]
        self.lock = threading.Lock()

    def find_member(self, name):
        return next((m for m in self.members.values() if m["User"].lower() == name.lower()), None)


def xml(tag, fields):
    return "<%s>%s</%s>" % (tag, "".join("<%s>%s</%s>" % (k, html.escape(str(v)), k) for k, v in fields), tag)


def page(title, *body):
    return "<html><head><title>%s</title></head><body><h1>%s</h1>%s</body></html>" % (
        html.escape(title), html.escape(title), "".join(body))


def link(url, text, target=""):
    return '<p><a href="%s"%s>%s</a></p>' % (html.escape(url), ' target="%s"' % target if target else "", html.escape(text))


def shop_link(s):
    return "http://%s/shop.aspx?sid=%d&pg=%s" % (PORTAL, s["LinkID"], quote(s["Url"], safe=":/"))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    scheme, tunnel_host = "http", None

    def log_message(self, fmt, *args):
        if os.environ.get("PORTAL_LOG"):
            sys.stderr.write("portal: " + fmt % args + "\n")

    # -- proxy plumbing --
    def do_CONNECT(self):
        host = self.path.split(":")[0]
        self.send_response(200, "Connection established")
        self.end_headers()
        self.wfile.flush()
        try:
            conn = self.server.tls.wrap_socket(self.connection, server_side=True)
        except (ssl.SSLError, OSError):
            self.close_connection = True
            return
        self.connection, self.scheme, self.tunnel_host = conn, "https", host
        self.rfile, self.wfile = conn.makefile("rb"), conn.makefile("wb")
        self.close_connection = False

    def do_GET(self):
        self.route(None)

    def do_POST(self):
        size = int(self.headers.get("Content-Length") or 0)
        self.route(parse_qs(self.rfile.read(size).decode("utf-8", "replace")))

    def reply(self, code, body="", ctype="text/html; charset=utf-8", headers=()):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        for k, v in list(headers) + [("Content-Type", ctype), ("Content-Length", str(len(data)))]:
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)
        self.wfile.flush()

    def redirect(self, url, headers=()):
        self.reply(302, "", headers=[("Location", url)] + list(headers))

    def route(self, form):
        url = urlsplit(self.path)
        host = (url.hostname or self.tunnel_host or self.headers.get("Host", "").split(":")[0]).lower()
        self.query = parse_qs(url.query, keep_blank_values=True)
        self.form = form or {}
        if host == PORTAL:
            self.portal(url.path, url.query)
        else:
            self.store(host, url.path)

    def arg(self, name, source=None):
        return ((source if source is not None else self.query).get(name) or [""])[0]

    def session(self):
        for part in self.headers.get("Cookie", "").split(";"):
            k, _, v = part.strip().partition("=")
            if k == "MTSESSION" and v in P.sessions:
                return v
        return None

    def login(self, member_id, system_id):
        with P.lock:
            cookie = secrets.token_hex(8)
            P.sessions[cookie] = [member_id, system_id]
            if system_id:
                P.tokens[system_id] = member_id
                P.online[system_id] = member_id
        return ("Set-Cookie", "MTSESSION=%s; Path=/" % cookie)

    # -- the portal's own pages --
    def portal(self, path, query):
        p = path.lower()
        if p.startswith("/client/"):
            return self.client(p[len("/client/"):])
        if p == "/shop.aspx":
            return self.redirect(self.arg("pg"))
        if p == "/users/login/autologin.aspx":
            return self.autologin()
        if p == "/users/login/login.aspx":
            return self.login_page()
        if p == "/users/signup":
            return self.signup()
        if p.startswith("/users/manager/"):
            return self.manager(p[len("/users/manager/"):])
        titles = {"/welcome.aspx": "Welcome to MiriTix", "/search": "MiriTix Search", "/help/quickstart": "MiriTix Quick Start",
                  "/help/faq": "MiriTix FAQ", "/privacy": "MiriTix Privacy Policy", "/terms": "MiriTix Terms of Use",
                  "/contact/feedback": "MiriTix Feedback", "/contact/support": "MiriTix Support", "/contact/suggest": "Suggest a Store"}
        if p not in titles:
            return self.reply(404, page("Page Not Found", "<p>%s</p>" % html.escape(path)))
        body = ["<p>%s</p>" % html.escape(query)] if p == "/search" else []
        stores = [s for s in P.sponsors if not s["IsCoupon"]]
        body += [link(shop_link(s), s["Title"]) for s in stores] if p in ("/welcome.aspx", "/search") else []
        self.reply(200, page(titles[p], *body))

    def client(self, name):
        if name == "categories.aspx":
            body = "".join(xml("Category", [(k, c[k]) for k in ("ID", "Title", "Type")]) for c in P.categories)
            return self.reply(200, "<Categories>%s</Categories>" % body, "text/xml")
        if name == "sponsors.aspx":
            keys = ("ID", "LinkID", "Title", "Description", "PointRate")
            body = "".join(xml("Sponsor", [(k, s[k]) for k in keys] + [("Link", shop_link(s))]
                               + [(k, s[k]) for k in ("Type", "CategoryID", "SubCategoryID")]
                               + [("IsCoupon", "true" if s["IsCoupon"] else "false")]) for s in P.sponsors)
            return self.reply(200, "<Sponsors>%s</Sponsors>" % body, "text/xml")
        if name == "user.aspx":
            m = P.members.get(P.online.get(self.arg("id")), {"ID": 0, "User": "", "Points": 0})
            return self.reply(200, xml("Member", [(k, m[k]) for k in ("ID", "User", "Points")]), "text/xml")
        if name == "version.aspx":
            return self.reply(200, "<Version>%s</Version>" % P.version, "text/xml")
        if name == "setup.exe" and P.setup:
            with open(P.setup, "rb") as f:
                return self.reply(200, f.read(), "application/octet-stream")
        self.reply(404, "", "text/xml")

    def autologin(self):
        token, back = self.arg("token"), self.arg("url")
        member = P.tokens.get(token)
        if member is None:
            return self.redirect("https://%s/users/login/login.aspx?url=%s" % (PORTAL, quote(back)))
        cookie = self.login(member, token)
        self.redirect("https://%s%s" % (PORTAL, back or "/users/manager/overview.aspx"), [cookie])

    def login_page(self, message=""):
        back = self.arg("url")
        if self.form:
            m = P.find_member(self.arg("user", self.form))
            if m and m["Password"] == self.arg("password", self.form):
                cookie = self.login(m["ID"], self.arg("Login1$hdnID", self.form))
                return self.redirect("https://%s%s" % (PORTAL, back or "/users/manager/overview.aspx"), [cookie])
            message = "<p>Wrong user name or password.</p>"
        self.reply(200, page("MiriTix Login", message,
            '<form method="post" action="/users/login/login.aspx?url=%s">' % html.escape(quote(back)),
            '<input type="text" name="user" id="user"/><input type="password" name="password" id="password"/>',
            '<input type="hidden" name="Login1$hdnID" id="Login1_hdnID" value=""/>',
            '<input type="submit" value="Login"/></form>'))

    def signup(self):
        if self.form:
            name, password = self.arg("user", self.form).strip(), self.arg("password", self.form)
            if name and password and not P.find_member(name):
                with P.lock:
                    new_id = max(P.members) + 1
                    P.members[new_id] = {"ID": new_id, "User": name, "Password": password, "Points": 0}
                return self.redirect("https://%s/users/login/login.aspx" % PORTAL)
        self.reply(200, page("MiriTix Sign Up", "<p>Choose a user name and password.</p>" if self.form else "",
            '<form method="post" action="/users/signup?client">',
            '<input type="text" name="user" id="user"/><input type="password" name="password" id="password"/>',
            '<input type="submit" value="Sign Up"/></form>'))

    def manager(self, name):
        cookie = self.session()
        if cookie is None:
            return self.redirect("https://%s/users/login/login.aspx?url=%s" % (PORTAL, quote("/users/manager/" + name)))
        member_id, system_id = P.sessions[cookie]
        if name == "logout.aspx":
            with P.lock:
                del P.sessions[cookie]
                P.online.pop(system_id, None)
            return self.redirect("https://%s/users/login/login.aspx" % PORTAL, [("Set-Cookie", "MTSESSION=; Path=/")])
        m = P.members[member_id]
        body = ["<p>Member: %s</p>" % html.escape(m["User"]), "<p>Points: %d</p>" % m["Points"]]
        if name == "shop.aspx":
            body += [link(shop_link(s), s["Title"]) for s in P.sponsors if not s["IsCoupon"]]
        self.reply(200, page("MiriTix Account: " + name.replace(".aspx", "").title(), *body))

    # -- any other host: a store's site --
    def store(self, host, path):
        self.reply(200, page(host, "<p>%s%s</p>" % (html.escape(host), html.escape(path)),
            link("http://%s/specials" % host, "Specials"),
            link("http://%s/gifts" % host, "Gift cards", "_blank"),
            link("http://www.elsewhere.example/", "Partner site", "_blank"),
            link("https://%s/checkout" % host, "Secure checkout")))


def make_tls():
    folder = tempfile.mkdtemp(prefix="portal-tls-")
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30", "-subj", "/CN=" + PORTAL,
                    "-keyout", key, "-out", cert], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


def main():
    global P
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, default=0)
    ap.add_argument("--port-file")
    ap.add_argument("--version", default="1.0.0.0")
    ap.add_argument("--setup", help="file served as the setup download")
    ap.add_argument("--data", default=os.path.join(HERE, "data.json"))
    a = ap.parse_args()
    with open(a.data) as f:
        P = Portal(json.load(f), a.version, a.setup)
    server = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    server.daemon_threads = True
    server.tls = make_tls()
    port = server.server_address[1]
    if a.port_file:
        with open(a.port_file + ".tmp", "w") as f:
            f.write(str(port))
        os.replace(a.port_file + ".tmp", a.port_file)
    print("portal stand-in on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
