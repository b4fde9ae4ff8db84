#!/bin/bash
# Builds everything, starts the service and its stand-ins on empty databases (RESET=1), and runs
# the tests in tests/ against it.
set -e
cd "$(dirname "$0")/.."
RESET=1 scripts/start.sh
dotnet test tests/WelmeTra.Tests "$@"
