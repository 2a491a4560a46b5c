# Stand-in receiver, part two: the $PASH sentences of 008 (detection, info, options, XDL radio, firmware upgrade).
#
# Loaded by stubs/receiver.py, which calls register(rx). It answers every sentence after 5 ms and none while
# rebooting. It reads receiver.py's firmware_end "dd/MM/yyyy" (RID end of validity), option_codes
# {"<13-char code>": "<id>,<name>"} (codes this receiver accepts) and options_installed [codes].
# Extra --state JSON keys (defaults below):
#   warranty "ddMMyyyy" (TST,EXP), anti_theft / locked (bool),
#   power_source (0 internal battery, 1 external battery, 2 external DC), battery (%), bt_mac, bt_name, hid,
#   radio {power ON/OFF, serial, firmware, country (XDL byte), power_limit and current_power (0 0.1 W, 1 0.5 W,
#   2 1 W, 3 2 W...), spacing (0 25 kHz, 1 12.5 kHz, 2 6.25 kHz), channel, channels {"n": [rx Hz, tx Hz]}},
#   bt_firmware, upgrade_seconds (reboot time after UPL,UPG).
import copy, datetime, io, re, tarfile, time

POWERS = ["100mW", "500mW", "1W", "2W", "4W", "8W", "16W", "25W", "35W"]
SPACINGS = ["25.0", "12.5", "6.25"]
PASH_DEFAULTS = {"warranty": "31122028", "anti_theft": False, "locked": False,
                 "power_source": 2, "battery": 95, "bt_mac": "00:1A:7D:DA:71:13", "bt_name": "RX5837",
                 "hid": "HW4A21", "bt_firmware": "2.1.0", "upgrade_seconds": 30,
                 "radio": {"power": "OFF", "serial": "XDL12715S13S", "firmware": "V02.10", "country": 1,
                           "power_limit": 3, "current_power": 3, "spacing": 0, "channel": 1,
                           "channels": {"1": [410000000, 420000000]}}}


def register(rx):
    for key, value in PASH_DEFAULTS.items():
        rx.state.setdefault(key, copy.deepcopy(value))
    rx.alarms = []          # (code, level, text) raised and not yet acknowledged
    rx.command_mode = None  # radio settings being edited in XDL command mode, saved by PCC 9e
    rx.upgrade = None       # (file name, reboot end time) while the receiver restarts
    serve_sentence = rx.dispatch
    rx.dispatch = lambda raw: rebooting(rx) or time.sleep(0.005) or serve_sentence(raw)  # 5 ms to answer
    rx.handlers.update({"$PASHS,BKL": lambda rx, args: rx.ack(),
                        "$PASHQ,ATH": lambda rx, args: rx.reply("$PASHR,ATH," + on_off(rx.state["anti_theft"])),
                        "$PASHQ,LCK": lambda rx, args: rx.reply("$PASHR,LCK,%s,0" % on_off(rx.state["locked"])),
                        "$PASHQ,VLP": vlp, "$PASHQ,TST,EXP": lambda rx, args: rx.reply("$PASHR,TST,EXP," + rx.state["warranty"]),
                        "$PASHQ,VERSION": version, "$PASHQ,PWR": pwr, "$PASHQ,OPTION": option_list,
                        "$PASHQ,BTH": lambda rx, args: rx.reply("$PASHR,BTH,%s,%s,0000" % (rx.state["bt_mac"], rx.state["bt_name"])),
                        "$PASHQ,TST,HID": lambda rx, args: rx.reply("$PASHR,TST,HID," + rx.state["hid"]),
                        "$PASHS,OPTION": option_set, "$PASHQ,OPT,CHK": option_check, "$PASHQ,ALR": alarms,
                        "$PASHS,ALR,ACK": alarms_ack, "$PASHS,RDP": radio_power, "$PASHQ,RDP,PAR": radio_par,
                        "$PASHS,RDP,PAR": radio_set_power, "$PASHQ,RDP,CHT": radio_cht, "$PASHS,RDP,CMD": radio_cmd,
                        "$PASHS,RDP,PCC": radio_pcc, "$PASHS,UPL,UPG": upgrade})


def on_off(flag):
    return "ON" if flag else "OFF"


def vlp(rx, args):
    end = datetime.datetime.strptime(rx.state["firmware_end"], "%d/%m/%Y")
    rx.reply("$PASHR,VLP,%d,%s" % (end >= datetime.datetime.now(), end.strftime("%d%m%Y")))


def version(rx, args):
    s = rx.state
    lines = ["RECEIVER VERSION: %s %s" % (s["model"], s["firmware"]), "NAV: " + s["firmware"], "BT: " + s["bt_firmware"],
             "RADIO: " + s["radio"]["firmware"]]
    rx.write(("\r\n".join(lines) + "\r\n").encode())


def pwr(rx, args):
    rx.reply("$PASHR,PWR,%d,12.0,8.1,%d,,100" % (rx.state["power_source"], rx.state["battery"]))


def burst(rx, sentences):
    """Replies with several sentences in one write, as 008 reads one answer until the line stays quiet."""
    text = ""
    for sentence in sentences:
        check = 0
        for c in sentence[1:]:
            check ^= ord(c)
        text += "%s*%02X\r\n" % (sentence, check)
    rx.write(text.encode("latin-1"))


def option_list(rx, args):
    burst(rx, ["$PASHR,OPTION,0,SERIAL NUMBER," + rx.state["serial"]] +
          ["$PASHR,OPTION,%s,%s" % (rx.state["option_codes"][code], code) for code in rx.state["options_installed"]])


def option_set(rx, args):
    # $PASHS,OPTION,<id>,<code>: a code this receiver does not know is acknowledged, then raised as an alarm
    code = args[-1]
    if code not in rx.state["option_codes"]:
        rx.alarms.append((35, 2, "Invalid option code"))
    elif code not in rx.state["options_installed"]:
        rx.state["options_installed"].append(code)
    rx.ack()


def option_check(rx, args):
    option = rx.state["option_codes"].get(args[0], ",").split(",")[0]
    rx.reply("$PASHR,OPT,CHK,%s,%s,%d" % (args[0], option, args[0] in rx.state["options_installed"]))


def alarms(rx, args):
    burst(rx, ["$PASHR,ALR,%d,%d,1,0,%s,%s" % (code, level, time.strftime("%H%M%S"), text)
               for code, level, text in rx.alarms] or ["$PASHR,ALR,NONE"])


def alarms_ack(rx, args):
    rx.alarms = []
    rx.ack()


def radio_power(rx, args):
    rx.state["radio"]["power"] = args[0]
    rx.ack()


def mhz(hz):
    return "%.6f" % (hz / 1e6)


def radio_par(rx, args):
    r = rx.state["radio"]
    current = r["channels"].get(str(r["channel"]), [0, 0])
    rx.reply(",".join(["$PASHR,RDP,PAR,D,XDL", r["power"], r["serial"], str(r["channel"]), mhz(current[0]),
                       mhz(current[1]), "9600", "GMSK", "TRIMTALK", SPACINGS[r["spacing"]], "403-473",
                       r["firmware"], "MEDIUM", "OFF", "%02X" % r["country"], POWERS[r["current_power"]],
                       POWERS[r["power_limit"]], "ON", "4800", "0"]))


def radio_set_power(rx, args):
    # $PASHS,RDP,PAR,D,XDL,...: brings the output power back within the saved limit
    r = rx.state["radio"]
    r["current_power"] = min(r["current_power"], r["power_limit"])
    rx.ack()


def radio_cht(rx, args):
    r = rx.state["radio"]
    channels = sorted(r["channels"].items(), key=lambda item: int(item[0]))
    rx.reply(",".join(["$PASHR,RDP,CHT,D", str(len(channels))] +
                      ["%s,%s,%s" % (n, mhz(f[0]), mhz(f[1])) for n, f in channels]))


def radio_cmd(rx, args):
    if rx.state["radio"]["power"] != "ON":
        return rx.nak()
    rx.command_mode = copy.deepcopy(rx.state["radio"])
    rx.ack()


def radio_pcc(rx, args):
    # $PASHS,RDP,PCC,D,XDL,<code>,4,<hex: 01, token, values..., 0xFF - sum of token and values>
    payload = bytes.fromhex(args[4])
    edit = rx.command_mode
    if edit is None or payload[-1] != (0xFF - sum(payload[1:-1])) & 0xFF:
        return rx.nak()
    token, values = payload[1], payload[2:-1]
    if token == 0x70 and values[0] == 0x22:  # country code query
        answer = bytes([1, 0x70, edit["country"]])
        payload = answer + bytes([(0xFF - sum(answer[1:])) & 0xFF])
    elif token == 0x70:
        setting = {0x21: "country", 0x02: "power_limit", 0x04: "spacing"}.get(values[0])
        if setting:
            edit[setting] = values[1]
        elif values[0] == 0x01:
            edit["channels"] = {}
    elif token in (0x37, 0x39):  # TX / RX frequency of a channel
        frequencies = edit["channels"].setdefault(str(values[0]), [0, 0])
        frequencies[token == 0x37] = int.from_bytes(values[1:5], "big")
    elif token == 0x03:
        edit["channel"] = values[0]
    elif token == 0x1E:
        rx.state["radio"] = copy.deepcopy(edit)
    elif token == 0x1D:
        rx.command_mode = None
    rx.reply("$PASHR,RDP,PCC,D,XDL,%s,%d,%s" % (args[2], len(payload), payload.hex()))


def upgrade(rx, args):
    # $PASHS,UPL,UPG,<file on drive 0>: the ACK and the REBOOT (or FAIL) leave together, then the receiver restarts
    name = args[0] if args else ""
    if name not in rx.drives["0"]["files"]:
        return burst(rx, ["$PASHR,ACK", "$PASHR,UPL,FAIL," + name])
    burst(rx, ["$PASHR,ACK", "$PASHR,UPL,REBOOT," + name])
    rx.upgrade = (name, time.monotonic() + rx.state["upgrade_seconds"])


def rebooting(rx):
    """True (the sentence is lost) while the receiver restarts; the restart ends by installing the uploaded file."""
    if rx.upgrade is None:
        return False
    name, end = rx.upgrade
    if time.monotonic() < end:
        return True
    rx.upgrade = None
    log = ["%s Upgrade started with %s" % (time.strftime("%H:%M:%S"), name)]
    data = rx.drives["0"]["files"][name][0]
    found = re.search(r"(\d+(?:\.\d+)*)\.tar$", name)
    try:
        ok = found is not None and "productVersion.txt" in tarfile.open(fileobj=io.BytesIO(data)).getnames()
    except tarfile.TarError:
        ok = False
    if ok:
        rx.state["firmware"] = found.group(1)
        rx.state["firmware_date"] = time.strftime("%d/%m/%Y")
        log.append("Firmware %s installed" % found.group(1))
    else:
        rx.alarms.append((104, 2, "Upgrade failed"))
        log.append("Upgrade failed: %s is not a firmware package" % name)
    rx.put_file("0", "uploading.log", ("\r\n".join(log) + "\r\n").encode())
    return False
