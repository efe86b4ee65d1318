#!/usr/bin/env bash
# Builds ValdeMex.exe with its library and the tests, the native stand-ins of stubs/ beside both,
# and the drive-letter stand-in (stubs/drive_letters.cs) beside ValdeMex.exe.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
for out in DORDARIO.ECR.ValdeMex/bin/Debug/net48 tests/bin/Debug/net48; do
    gcc -O2 -Wall -Wno-format-truncation -shared -fPIC -o "$out/KERNEL32.DLL" stubs/kernel32.c stubs/ini.c
    gcc -O2 -Wall -Wno-format-truncation -shared -fPIC -o "$out/libGdi32.so" stubs/gdi32.c
    gcc -O2 -Wall -Wno-format-truncation -shared -fPIC -o "$out/libCV16CmnCls.so" stubs/cv16cmncls.c stubs/ini.c /usr/lib/libgdiplus.so.0
    gcc -O2 -Wall -Wno-format-truncation -shared -fPIC -o "$out/libCV16ST.so" stubs/cv16st.c stubs/ini.c
done
app=DORDARIO.ECR.ValdeMex/bin/Debug/net48
mcs -nologo -target:winexe -r:System.Windows.Forms.dll -r:$app/ValdeMex.exe -out:$app/DriveLetters.exe stubs/drive_letters.cs
