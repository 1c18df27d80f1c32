#!/usr/bin/env bash
# Starts the client: builds if needed, starts the stand-in exchange server (stubs/ExchangeServer)
# on 127.0.0.1 in the background, then the client under Mono. Sign in with admin / 123456.
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="mono-complete"
fc-list 2>/dev/null | grep "AR PL UMing" >/dev/null || need="$need fonts-arphic-uming"
if [ -n "$need" ]; then
  sudo=""
  [ "$(id -u)" -ne 0 ] && sudo="sudo"
  $sudo apt-get update && DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y $need
fi
client=001_ExchangeRiskClient/bin/Debug/net48/ExchangeRiskClient.exe
server=stubs/ExchangeServer/bin/Debug/net48/ExchangeServer.exe
[ -f "$client" ] && [ -f "$server" ] || dotnet build ExchangeRiskClient.slnx -nologo -v q
export MONO_IOMAP=all
# The windows name the font 宋体 (SimSun); on Linux it is drawn with AR PL UMing.
export FONTCONFIG_FILE="$PWD/001_ExchangeRiskClient/config/fonts.conf"
mono "$server" 8090 &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
sleep 1
(cd "$(dirname "$client")" && mono ExchangeRiskClient.exe)
