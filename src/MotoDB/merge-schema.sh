#!/usr/bin/env bash
# Joins the schema parts (schema/NN-area.sql, in name order) into schema.sql, the schema embedded in the program.
set -e
cd "$(dirname "$0")"
tmp=$(mktemp)
for part in schema/*.sql; do cat "$part"; echo; done > "$tmp"
mv "$tmp" schema.sql
