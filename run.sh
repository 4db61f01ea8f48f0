#!/usr/bin/env bash
# Builds MiriTix and its stand-ins, starts the portal stand-in, then either starts MiriTix
# (./run.sh start) or runs the tests (./run.sh test). Installs the Debian packages it lacks
# (xdotool answers the dialogs of the MiriTix processes that tests start).
# PORTAL_VERSION sets the version the portal stand-in reports (default 1.0.0.0).
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD

need=()
for p in mono-devel libmono-system-windows-forms4.0-cil libmono-webbrowser4.0-cil xvfb xauth openssl xdotool; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

for proj in src/MiriTix.csproj stubs/engine/mono-webkit.csproj stubs/portal/setup/setup.csproj tests/MiriTix.Tests/MiriTix.Tests.csproj; do
  dotnet build -nologo -v q "$proj"
done

PORT_FILE=$(mktemp -u)
python3 stubs/portal/portal.py --port-file "$PORT_FILE" --version "${PORTAL_VERSION:-1.0.0.0}" \
  --setup stubs/portal/setup/bin/Debug/net48/setup.exe &
PORTAL_PID=$!
trap 'kill $PORTAL_PID 2>/dev/null || true; rm -f "$PORT_FILE"' EXIT
for _ in $(seq 100); do [ -s "$PORT_FILE" ] && break; sleep 0.1; done

export http_proxy="http://127.0.0.1:$(cat "$PORT_FILE")"
export MONO_BROWSER_ENGINE=webkit
export MONO_PATH="$ROOT/stubs/engine/bin/Debug/net48"
X=()
[ -n "${DISPLAY:-}" ] || X=(xvfb-run -a -s "-screen 0 1280x1024x24")

case "${1:-start}" in
  start) "${X[@]}" mono src/bin/Debug/net48/MiriTix.exe ;;
  # A scratch HOME gives the tests an empty registry (~/.mono/registry); PORTAL_PYTHON lets them
  # start more portal stand-ins when HOME no longer finds a per-user python3.
  test) PORTAL_PYTHON=$(python3 -c 'import sys; print(sys.executable)') HOME=$(mktemp -d) "${X[@]}" dotnet test --no-build tests/MiriTix.Tests/MiriTix.Tests.csproj ;;
  *) echo "usage: $0 [start|test]" >&2; exit 2 ;;
esac
