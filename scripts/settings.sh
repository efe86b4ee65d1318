# Sourced by start.sh and test.sh from the repository root: sets Mono's environment, and installs
# SYSTEM.ini and the ECRCV16 environment folder where ValdeMex reads them (Mono's
# CommonApplicationData is /usr/share) when they are not there yet.
SETTINGS_DIR=/usr/share/DORDARIO/HANJOKAIKEI
# Mono under X11: backslash paths, themed check boxes, Japanese fonts for the Windows font names.
export MONO_IOMAP=all MONO_VISUAL_STYLES=gtkplus FONTCONFIG_FILE=$PWD/scripts/fonts.conf
install_settings() {
    mkdir -p "$SETTINGS_DIR"
    [ -f "$SETTINGS_DIR/SYSTEM.ini" ] || cp DORDARIO.ECR.ValdeMex/setup/SYSTEM.ini "$SETTINGS_DIR/"
    [ -d "$SETTINGS_DIR/ECRCV16" ] || cp -r DORDARIO.ECR.ValdeMex/setup/ECRCV16 "$SETTINGS_DIR/"
}
