#!/bin/bash
# Restores and builds every project of All.sln into bin/.
set -e
cd "$(dirname "$0")"
dotnet build All.sln -nologo -v q -clp:ErrorsOnly "$@"
