#!/usr/bin/env bash
# Builds, starts the gateway stand-in (stubs/GatewayStub) on 127.0.0.1 with one account, and
# starts the tray program pointed at it through its exe's config.
# Account: user "demo", password "geheim", balance 25.00; sent SMS land in outbox.txt.
set -e
cd "$(dirname "$0")"
PORT=${GATEWAY_PORT:-8731}
dotnet build -nologo -v q ClipboardSms.sln

mono stubs/GatewayStub/bin/Debug/net48/GatewayStub.exe "$PORT" demo geheim 25.00 "$PWD/outbox.txt" &
trap 'kill $!' EXIT

CONFIG=ClipboardSms/bin/Debug/net48/ClipboardSms.exe.config
sed -i '/<configSections>/,/<\/applicationSettings>/d' "$CONFIG"
sed -i '/<configuration>/r /dev/stdin' "$CONFIG" <<EOF
  <configSections>
    <sectionGroup name="applicationSettings" type="System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="SmsCLibrary.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <applicationSettings>
    <SmsCLibrary.Properties.Settings>
      <setting name="SmsCLibrary_SmsCSoap_Send" serializeAs="String"><value>http://127.0.0.1:$PORT/Send.asmx</value></setting>
      <setting name="SmsCLibrary_SmsCSoap_Information" serializeAs="String"><value>http://127.0.0.1:$PORT/Information.asmx</value></setting>
    </SmsCLibrary.Properties.Settings>
  </applicationSettings>
EOF
mono ClipboardSms/bin/Debug/net48/ClipboardSms.exe
