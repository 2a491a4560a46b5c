#!/usr/bin/env python3
# Stand-in SP4/PASH GNSS receiver on a pseudo-terminal: answers $PASH sentences from its own state and files.
#
# Usage: python3 stubs/receiver.py [--state FILE.json] [--verbose]  (--verbose logs each sentence to stderr)
# Prints the pty slave path (the port to open) as its first stdout line, then serves until killed.
# Open the port with stubs/bin/libptyline.so in LD_PRELOAD (see stubs/ptyline.c).
#
# For extension modules (stubs/receiver_pash.py is imported if present and its register(rx) called after
# the built-in handlers are in place):
# - Handlers: rx.handlers maps a sentence key to fn(rx, args). A sentence "$PASHQ,FIL,LST,0,logs" (CR LF and
#   any *HH stripped) goes to the longest key made of its leading fields ("$PASHQ,FIL,LST"), with
#   args = the fields after the key (["0", "logs"]). Set rx.handlers[key] = fn to add or override one.
#   No key: NAK. rx.sentence holds the whole text, rx.raw the received bytes (binary frames too).
# - Replies: rx.reply("$PASHR,ACK") appends *HH (XOR of the characters between $ and *) and CR LF;
#   rx.ack(), rx.nak(); rx.write(b"...") sends raw bytes.
# - State: rx.state (dict: model, serial, firmware, ... from DEFAULTS, updated from --state JSON, whose other
#   keys are kept for extensions). Files: rx.drives["0"]["files"]["folder/name"] = (bytes, datetime);
#   drive "total" is its size in bytes. Drives: "0" internal, "1" SD card, "2" USB, "3" log files.
#   Files in --state JSON are given as base64 text. rx.put_file(drive, path, data) stores a file.
import base64, datetime, json, os, sys, tty

DEFAULTS = {"model": "SP90M", "firmware": "5.4.12", "firmware_date": "15/03/2021", "firmware_end": "31/12/2030",
            "geofence": "0000000000", "option_codes": {}, "options_installed": [], "part_number": "1100-00",
            "serial": "5837A00123",
            "port": "A", "baud": "9",
            "drives": {"0": {"total": 64000000, "files": {}}, "1": {"total": 8000000000, "files": {}},
                       "3": {"total": 16000000, "files": {}}}}
DAT = b"$PASHS,FIL,WRT,DAT,"


class Receiver:
    def __init__(self, state):
        self.state = dict(DEFAULTS, **state)
        self.drives = {}
        for name, drive in self.state["drives"].items():
            self.drives[name] = {"total": drive["total"], "files": {}}
            for path, data in drive.get("files", {}).items():
                self.put_file(name, path, base64.b64decode(data))
        self.handlers = {}
        self.writing = None  # (drive, path) of the file open for writing
        self.master, slave = os.openpty()
        tty.setraw(slave)
        self.slave_path = os.ttyname(slave)  # the slave stays open so the master never reads EOF

    def put_file(self, drive, path, data):
        self.drives[drive]["files"][path] = (bytes(data), datetime.datetime.now())

    def write(self, data):
        while data:
            data = data[os.write(self.master, data):]

    def reply(self, text):
        check = 0
        for c in text[1:]:
            check ^= ord(c)
        self.write(("%s*%02X\r\n" % (text, check)).encode("latin-1"))

    def ack(self):
        self.reply("$PASHR,ACK")

    def nak(self):
        self.reply("$PASHR,NAK")

    def frames(self, buf):
        """Cuts complete sentences off buf; a file data block is binary and sized by its length bytes."""
        while True:
            start = buf.find(b"$")
            if start < 0:
                return b""
            buf = buf[start:]
            if buf.startswith(DAT):
                if len(buf) < 26:
                    return buf
                end = 29 + buf[19] * 256 + buf[20]
            else:
                end = buf.find(b"\n") + 1
            if end <= 0 or len(buf) < end:
                return buf
            self.dispatch(buf[:end])
            buf = buf[end:]

    def dispatch(self, raw):
        self.raw = raw
        self.sentence = raw.decode("latin-1").rstrip("\r\n")
        fields = self.sentence.split("*")[0].split(",")
        if raw.startswith(DAT):
            fields = DAT.decode().rstrip(",").split(",")
        if "--verbose" in sys.argv:
            print("<-", self.sentence[:80], file=sys.stderr, flush=True)
        for n in range(len(fields), 0, -1):
            handler = self.handlers.get(",".join(fields[:n]))
            if handler:
                return handler(self, fields[n:])
        self.nak()

    def serve(self):
        buf = b""
        while True:
            buf = self.frames(buf + os.read(self.master, 65536))

    def folder(self, drive, folder):
        """Entries right under folder: {name: (bytes, datetime) or None for a folder}, or None if no such folder."""
        if drive not in self.drives:
            return None
        prefix = folder.strip("/") + "/" if folder.strip("/") else ""
        entries = {}
        for path, record in self.drives[drive]["files"].items():
            if path.startswith(prefix):
                name, _, rest = path[len(prefix):].partition("/")
                entries[name] = None if rest else record
        return entries if entries or not prefix else None

    def used(self, drive):
        return sum(len(data) for data, _ in self.drives[drive]["files"].values())


def rid(rx, args):
    """Field 5 is the end of validity; the geofence is followed by the ids of the installed options."""
    s = rx.state
    installed = "".join(s["option_codes"][code].split(",")[0] for code in s["options_installed"])
    rx.reply(",".join(["$PASHR,RID", s["model"], s["firmware"], s["firmware_date"], s["firmware_end"],
                       s["geofence"] + installed, s["part_number"], s["serial"]]))


def prt(rx, args):
    rx.reply("$PASHR,PRT,%s,%s" % (rx.state["port"], rx.state["baud"]))


def out(rx, args):
    rx.ack() if args[:1] == [rx.state["port"]] else rx.nak()


def fil_sts(rx, args):
    if args[0] not in rx.drives:
        return rx.nak()
    drive = rx.drives[args[0]]
    rx.reply("$PASHR,FIL,STS,%d,%d,%d" % (len(drive["files"]), drive["total"], drive["total"] - rx.used(args[0])))


def fil_lst(rx, args):
    entries = rx.folder(args[0], args[1] if len(args) > 1 else "")
    if entries is None:
        return rx.nak()
    if not entries:
        return rx.reply("$PASHR,FIL,LST,0")
    for i, (name, record) in enumerate(sorted(entries.items())):
        if record is None:
            rx.reply("$PASHR,FIL,LST,%d,%d,%s,,%s,D" % (len(entries), i, name, datetime.datetime.now().strftime("%d%m%Y,%H%M%S")))
        else:
            rx.reply("$PASHR,FIL,LST,%d,%d,%s,%d,%s" % (len(entries), i, name, len(record[0]), record[1].strftime("%d%m%Y,%H%M%S")))


def fil_get(rx, args):
    # $PASHS,FIL,GET,<file>,<drive>,<start>,<block length>,<max length>
    record = rx.drives.get(args[1], {"files": {}})["files"].get(args[0])
    start = int(args[2])
    if record is None or start > len(record[0]):
        return rx.nak()
    data = record[0][start:start + int(args[3])]
    end = start + len(data) == len(record[0])
    block = bytes([len(data) >> 8, len(data) & 0xFF, 0 if end else 1]) + start.to_bytes(4, "big") + data
    rx.write(b"$PASHR,ACK*3D\r\n$PASHR,FIL,GET," + block + bytes([sum(block) & 0xFF]) + b"\r\n")


def fil_wrt_opn(rx, args):
    # $PASHS,FIL,WRT,OPN,<drive>,<file>,<0 new | 1 erase>; codes: 0 done, 1 no drive, 2 bad block, 3 full
    if args[0] not in rx.drives:
        return rx.reply("$PASHR,FIL,WRT,1")
    rx.writing = (args[0], args[1])
    rx.put_file(args[0], args[1], b"")
    rx.reply("$PASHR,FIL,WRT,0")


def fil_wrt_dat(rx, args):
    # <length 2><eof: 0 last, 1 more><offset 4><data><sum of the bytes from length to data end><CR><LF>
    frame = rx.raw[19:-2]
    length, offset, data = frame[0] * 256 + frame[1], int.from_bytes(frame[3:7], "big"), frame[7:-1]
    if rx.writing is None or sum(frame[:-1]) & 0xFF != frame[-1]:
        return rx.reply("$PASHR,FIL,WRT,2")
    drive, path = rx.writing
    old = rx.drives[drive]["files"][path][0]
    if offset != len(old) or length != len(data):
        rx.writing = None
        return rx.reply("$PASHR,FIL,WRT,2")
    if rx.used(drive) + length > rx.drives[drive]["total"]:
        rx.writing = None
        return rx.reply("$PASHR,FIL,WRT,3")
    rx.put_file(drive, path, old + data)
    if frame[2] == 0:
        rx.writing = None
    rx.reply("$PASHR,FIL,WRT,0")


def fil_del(rx, args):
    # $PASHS,FIL,DEL,<drive>,<folder>,<file>
    path = "/".join(p for p in (args[1].strip("/"), args[2]) if p)
    if rx.drives.get(args[0], {"files": {}})["files"].pop(path, None) is None:
        return rx.nak()
    rx.ack()


def main():
    state = {}
    if "--state" in sys.argv:
        with open(sys.argv[sys.argv.index("--state") + 1]) as f:
            state = json.load(f)
    rx = Receiver(state)
    rx.handlers.update({"$PASHQ,RID": rid, "$PASHQ,PRT": prt, "$PASHS,OUT": out, "$PASHQ,FIL,STS": fil_sts,
                        "$PASHQ,FIL,LST": fil_lst, "$PASHS,FIL,GET": fil_get, "$PASHS,FIL,WRT,OPN": fil_wrt_opn,
                        "$PASHS,FIL,WRT,DAT": fil_wrt_dat, "$PASHS,FIL,DEL": fil_del})
    sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
    if os.path.exists(os.path.join(sys.path[0], "receiver_pash.py")):
        import receiver_pash
        receiver_pash.register(rx)
    print(rx.slave_path, flush=True)
    rx.serve()


if __name__ == "__main__":
    main()
