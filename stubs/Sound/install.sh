#!/usr/bin/env bash
# Sound device stand-in: a machine with no sound card gets an ALSA default device of type "null",
# which takes the samples and discards them. Mono's System.Media.SoundPlayer plays through ALSA
# (libasound.so.2); with no device it cannot play. Writes /etc/asound.conf (run as root); a
# config file that is not this one is left alone.
set -euo pipefail
CONF=/etc/asound.conf
MARK="# Sound device stand-in (stubs/Sound)"
if [ -e "$CONF" ] && ! grep -qF "$MARK" "$CONF"; then
    echo "$CONF exists and is not the stand-in's: left as it is" >&2
    exit 0
fi
printf '%s\npcm.!default {\n    type null\n}\n' "$MARK" > "$CONF"
