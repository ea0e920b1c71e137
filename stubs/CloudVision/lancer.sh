#!/bin/bash
# Démarre le remplaçant (stand-in) de Cloud Vision sur 127.0.0.1, attend qu'il réponde, lance la
# commande donnée avec CLOUDVISION_URL pointant sur lui, puis l'arrête.
set -e
ICI="$(cd "$(dirname "$0")" && pwd)"
PORT=5087
dotnet build "$ICI" -c Release -o "$ICI/bin/lancer" -v q -nologo
dotnet "$ICI/bin/lancer/CloudVision.dll" --urls "http://127.0.0.1:$PORT" > "$ICI/bin/lancer/journal.txt" 2>&1 &
PID=$!
trap 'kill $PID' EXIT
for i in $(seq 60); do
    (echo > "/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
    sleep 1
done
export CLOUDVISION_URL="http://127.0.0.1:$PORT/v1/images:annotate"
"$@"
