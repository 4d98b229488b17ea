#!/usr/bin/env bash
# Regenerates, from the built parts, the Entity Framework metadata of the six models
# (PART/src/XModelo.csdl, .ssdl, .msl, embedded by each part's csproj) and the Estrutura classes
# (Titanium, Cash and Ralritor written whole; Frota, Gourmet and Dalvatec completed in a marked block).
# Usage: tools/gera-metadados.sh   (then commit what changed)
set -euo pipefail
cd "$(dirname "$0")/.."

# The six parts (Ralritor and Dalvatec build the other four).
partes() { for p in 008_Ralritor/Ralritor.csproj 006_Dalvatec/Dalvatec.csproj; do dotnet build "$p" -nologo -clp:ErrorsOnly; done; }
partes
dotnet build tools/GeraMetadados/GeraMetadados.csproj -nologo -clp:ErrorsOnly
mono tools/GeraMetadados/bin/Debug/GeraMetadados.exe .
# The new Estrutura classes and metadata go into the parts' assemblies.
partes
