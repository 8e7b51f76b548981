#!/usr/bin/env bash
# Builds the native pieces of the stand-ins (see README, "stubs/"): runs every stubs/*/build.sh.
set -e
cd "$(dirname "$0")"
for b in */build.sh; do
  bash "$b"
done
