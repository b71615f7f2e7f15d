#!/usr/bin/env bash
# Starts GrassTrack under Mono on the current DISPLAY: builds it if needed, mends the saved user
# settings, starts the stand-ins (the meter on /dev/ttyUSB7, the maker's website as the program's
# proxy), runs the program and stops them after.
# Arguments go to the meter stand-in, for example --model II.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build -nologo -v quiet src/GrassTrack.csproj
# The program runs through the DataReceived stand-in, built beside it.
exe=$PWD/src/bin/Debug/net48/GrassTrackHost.exe
[ "$exe" -nt stubs/DataReceived/DataReceivedHost.cs ] || mcs -nologo -target:winexe -out:"$exe" stubs/DataReceived/DataReceivedHost.cs

# Mono's settings provider saves every setting not assigned in a run as an empty value, and a
# setting missing from the file reads as empty once the program has saved (an empty port name
# then throws at every timer tick). Each empty or missing user setting gets its default back,
# as Properties/Settings.Designer.cs gives it. Mono keeps the file under the started exe's name.
python3 - "$exe" <<'PY'
import hashlib, os, re, sys
from xml.sax.saxutils import escape
exe = sys.argv[1]
designer = open('src/Properties/Settings.Designer.cs').read()
defaults = dict((name, value) for value, name in re.findall(
    r'UserScopedSettingAttribute\(\)\]\s*\[[^\]]*\]\s*\[[^(]*DefaultSettingValueAttribute\("([^"]*)"\)\]\s*public \S+ (\w+)', designer))
folder = os.path.join(os.environ.get('XDG_DATA_HOME') or os.path.expanduser('~/.local/share'), 'GrassTrack',
                      os.path.basename(exe) + '_Url_' + hashlib.sha1(('file://' + exe).encode()).hexdigest())
path = os.path.join(folder, 'user.config')
saved = {}
if os.path.exists(path):
    saved = dict(re.findall(r'<setting name="(\w+)" serializeAs="String">\s*<value>([^<]*?)</value>', open(path).read()))
settings = ''.join('  <setting name="%s" serializeAs="String">\n    <value>%s</value>\n  </setting>\n'
                   % (name, saved.get(name, '').strip() or escape(value)) for name, value in defaults.items())
os.makedirs(folder, exist_ok=True)
open(path, 'w').write('''<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="GrassTrack.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings><GrassTrack.Properties.Settings>
%s</GrassTrack.Properties.Settings></userSettings>
</configuration>
''' % settings)
PY

shim=$(bash stubs/meter/shim.sh)
bash stubs/meter/start.sh "$@" &
meter=$!
web=$(bash stubs/web/start.sh)
trap 'kill $meter $web 2>/dev/null' EXIT
LD_PRELOAD=$shim http_proxy=http://127.0.0.1:${WEB_PORT:-8731} mono "$exe"
